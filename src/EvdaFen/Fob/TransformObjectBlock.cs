/*
 * Reads a block holding a resource name and a position, rotation and scale from a binary stream.
 * The base class reads its shared fields first, then this class reads the name and hands the
 * transform to the shared reader with the block version.
 */
using System.IO;
using UnityEngine;

namespace EvdaFen.Fob
{
    public class TransformObjectBlock : BlockResource
    {
        public Vector3 Pos = Vector3.zero;
        public Quaternion Rot = Quaternion.identity;
        public Vector3 Scale = Vector3.one;

        public TransformObjectBlock()
        {
        }

        public override ushort m_blockType
        {
            get
            {
                // Type code 8 tells this block apart from the visual object block, which returns
                // 7.
                return 8;
            }
        }

        protected override void DeserializeCore(BinaryReader reader)
        {
            base.DeserializeCore(reader);
            FobLoader.Trace("Deserializing transform object block!!!");
            this.m_resourceName = reader.ReadString();
            // The out arguments always overwrite the field defaults.
            BlockResource.ReadTransform(reader, this.m_version, out this.Pos, out this.Rot, out this.Scale);
        }
    }
}

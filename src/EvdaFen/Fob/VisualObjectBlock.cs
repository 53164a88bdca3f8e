/*
 * Reads a visual object block the same way as the transform object block: base fields first, then
 * the resource name, then a transform read through the shared reader. It differs only in its type
 * code and trace text.
 */
using System.IO;
using UnityEngine;

namespace EvdaFen.Fob
{
    public class VisualObjectBlock : BlockResource
    {
        public Vector3 Pos = Vector3.zero;
        public Quaternion Rot = Quaternion.identity;
        public Vector3 Scale = Vector3.one;

        public VisualObjectBlock()
        {
        }

        public override ushort m_blockType
        {
            get
            {
                // Type code 7, against 8 for the transform object block.
                return 7;
            }
        }

        protected override void DeserializeCore(BinaryReader reader)
        {
            base.DeserializeCore(reader);
            FobLoader.Trace("Deserializing visual object block!!!");
            this.m_resourceName = reader.ReadString();
            // The name must come before the transform in the stream. The out arguments replace the
            // default values.
            BlockResource.ReadTransform(reader, this.m_version, out this.Pos, out this.Rot, out this.Scale);
        }
    }
}

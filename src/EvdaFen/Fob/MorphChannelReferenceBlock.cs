/*
 * Block type 11: after the base header it reads a resource name, then a 16-bit vertex count and
 * that many Vector3 values.
 */
using UnityEngine;
using System.IO;

namespace EvdaFen.Fob
{
	class MorphChannelReferenceBlock : BlockResource
	{
		public Vector3[] vertexArray = null;

		public MorphChannelReferenceBlock () : base()
		{
		}

		public override ushort m_blockType {
			get {
				return 11;
			}
		}

		protected override void DeserializeCore(BinaryReader reader)
		{
			base.DeserializeCore (reader);
			m_resourceName = reader.ReadString();
			// A ushort count caps the array at 65535 vertices.
			ushort vertexArrayLength = reader.ReadUInt16 ();
			vertexArray = ReadVector3Array (reader, vertexArrayLength);
		}

	}
}

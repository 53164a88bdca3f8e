/*
 * Block type 0, which after the base header passes the whole stream length to FobLoader.Skip to
 * discard the remaining data.
 */
using System.IO;

namespace EvdaFen.Fob
{
	public class NullBlock : BlockResource
	{
		public NullBlock() : base() {}

		public override ushort m_blockType
		{
			get
			{
				return 0;
			}
		}

		protected override void DeserializeCore(BinaryReader reader)
		{
			base.DeserializeCore(reader);

			// Skip the rest of the stream
			FobLoader.Skip(reader, reader.BaseStream.Length);
		}
	}
}

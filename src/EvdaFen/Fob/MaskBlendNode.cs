/*
 * Blend node of mask_blend type adding one boolean, InvertMask, kept in the base bool parameter
 * table under invertMask; both constructors set it, so the getter's cast always finds a value.
 */
using System.IO;

namespace EvdaFen.Fob
{
	public class MaskBlendNode : BlendNode
	{
		public MaskBlendNode(string name) : base(name)
		{
			InvertMask = false;
		}

		protected MaskBlendNode(MaskBlendNode other) : base(other)
		{
			InvertMask = other.InvertMask;
		}

		public bool InvertMask
		{
			set
			{
				SetBool("invertMask", value);
			}
			get
			{
				return (bool)boolParams["invertMask"];
			}
		}

		public override BlendNodeType BlendNodeType
		{
			get
			{
				return BlendNodeType.mask_blend;
			}
		}

		public override object Clone()
		{
			return new MaskBlendNode(this);
		}

		protected override void DeserializeBlendNodeSpecific(BinaryReader reader)
		{
			// Stored as a single byte; any nonzero value means inverted.
			byte readByte = reader.ReadByte();
			InvertMask = (readByte != 0);
		}
	}
}

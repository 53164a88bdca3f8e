/*
 * Blend node of mask type with no extra parameters; Clone duplicates it through the copy
 * constructor.
 */
namespace EvdaFen.Fob
{
	public class MaskNode : BlendNode
	{
		public MaskNode(string name) : base(name)
		{
		}

		public MaskNode(MaskNode other) : base(other)
		{
		}

		public override BlendNodeType BlendNodeType
		{
			get
			{
				return BlendNodeType.mask;
			}
		}

		public override object Clone()
		{
			return new MaskNode(this);
		}
	}
}

/*
 * Blend node tagged with the generic type and no parameters of its own; Clone copies it through
 * the protected copy constructor.
 */
namespace EvdaFen.Fob
{
	public class GenericBlendNode : BlendNode
	{
		public GenericBlendNode(string name) : base(name)
		{
		}

		protected GenericBlendNode(GenericBlendNode other) : base(other)
		{
		}

		public override BlendNodeType BlendNodeType
		{
			get
			{
				return BlendNodeType.generic;
			}
		}

		public override object Clone()
		{
			return new GenericBlendNode(this);
		}
	}
}

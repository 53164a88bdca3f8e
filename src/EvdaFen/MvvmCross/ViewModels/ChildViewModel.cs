/*
 * Base for view models tied to a parent view model, which must be supplied at construction and can
 * never be null afterwards.
 */
using System;
using Cirrious.CrossCore.Converters;

namespace EvdaFen.MvvmCross.ViewModels {
	public abstract class ChildViewModel<TParentViewModel> : BaseViewModel
		where TParentViewModel : BaseViewModel
	{
		private readonly TParentViewModel _parent;
		 
		public ChildViewModel(TParentViewModel parent)
		{
			// A null parent is rejected here, so Parent never returns null.
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			_parent = parent;
		}

		public virtual TParentViewModel Parent {
			get { 
				return _parent; 
			}
		}
	}
}

using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using UnityEngine;

namespace EvdaFen.MvvmCross.Binding.Unity.Views
{
    /// <summary>
    /// Typed view of the untyped controller, so subclasses read ViewModel as TViewModel without
    /// casting.
    /// </summary>
    public abstract class BaseCollectionViewController<TViewModel>
         : BaseCollectionViewController
        where TViewModel : class, IMvxViewModel
    {
		
        protected BaseCollectionViewController()
        {
        }

        /// <summary>
        /// Hides the base property and keeps the single value in base.ViewModel.
        /// </summary>
        new public TViewModel ViewModel
        {
            // This is a direct cast, so the getter throws if base.ViewModel holds a different
            // type.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }

}

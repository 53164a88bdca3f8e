using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using UnityEngine;
using UnityEngine.UI;

namespace EvdaFen.MvvmCross.Binding.Unity.Views
{
    /// <summary>
    /// Typed view of the untyped cell, so each list cell reads its ViewModel as TViewModel.
    /// </summary>
    public abstract class BaseCollectionViewCell<TViewModel>
        : BaseCollectionViewCell
        where TViewModel : class, IMvxViewModel
    {
        protected BaseCollectionViewCell()
        {
        }


        /// <summary>
        /// Hides the base property; assigning through either property stores into the same
        /// base.ViewModel.
        /// </summary>
        new public TViewModel ViewModel
        {
            // This is a direct cast, so a cell bound to a view model of another type throws when
            // it is read here.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}

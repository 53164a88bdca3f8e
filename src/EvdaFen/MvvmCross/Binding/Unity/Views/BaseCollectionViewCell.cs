/*
 * Gives a collection view cell its own binding context, whose DataContext is also its view model.
 * The generic subclass reads and writes that same DataContext as a specific type.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using UnityEngine;
using UIKit;

namespace EvdaFen.MvvmCross.Binding.Unity.Views
{
    /// <summary>
    /// A collection view cell that owns a binding context; its ViewModel is its DataContext.
    /// </summary>
    public abstract class BaseCollectionViewCell
        : UICollectionViewCell, IMvxBindingContextOwner, IMvxView
    {
        /// <summary>
        /// Each cell starts with its own context instance.
        /// </summary>
        private IMvxBindingContext _bindingContext = new MvxBindingContext();

        public IMvxBindingContext BindingContext
        {
            get { return _bindingContext; }
            // DataContext reads through this field, so swapping the context also swaps the
            // DataContext.
            set { _bindingContext = value; }
        }

        public object DataContext
        {
            get { return _bindingContext.DataContext; }
            set { _bindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            // Returns null when the DataContext is not a view model.
            get { return DataContext as IMvxViewModel; }
            set { DataContext = value; }
        }
    }

    public abstract class BaseCollectionViewCell<TViewModel>
        : BaseCollectionViewCell
        where TViewModel : class, IMvxViewModel
    {
        protected BaseCollectionViewCell()
        {
        }


        new public TViewModel ViewModel
        {
            // Casts, so a view model of another type throws InvalidCastException, while null
            // passes through.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}

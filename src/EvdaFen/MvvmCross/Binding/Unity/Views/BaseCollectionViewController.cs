/*
 * Gives a view controller a binding context whose DataContext is also its view model, plus a
 * public CollectionView field. Start runs ViewDidLoad, so the view model has to be set before
 * Start if ViewDidLoad uses it. Dispose forwards to a virtual Dispose(bool) that does nothing
 * here. The generic subclass types ViewModel by casting.
 */
using System;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using UIKit;
using UnityEngine;

namespace EvdaFen.MvvmCross.Binding.Unity.Views
{
    /// <summary>
    /// A view controller with a collection view that owns a binding context; its ViewModel is its
    /// DataContext. ViewDidLoad runs on Start, once the view model has been set.
    /// </summary>
    public abstract class BaseCollectionViewController
        : UIViewController, IMvxView, IMvxBindingContextOwner, IDisposable
    {
        public UICollectionView CollectionView;

        private IMvxBindingContext _bindingContext = new MvxBindingContext();

        public IMvxBindingContext BindingContext
        {
            get { return _bindingContext; }
            set { _bindingContext = value; }
        }

        public object DataContext
        {
            get { return _bindingContext.DataContext; }
            set { _bindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Overrides that skip base.Start stop ViewDidLoad from running.
        /// </summary>
        protected virtual void Start()
        {
            ViewDidLoad();
        }

        protected virtual void ViewDidLoad()
        {
        }

        public void Dispose()
        {
            // Passes true to mark a call made through Dispose.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public abstract class BaseCollectionViewController<TViewModel>
         : BaseCollectionViewController
        where TViewModel : class, IMvxViewModel
    {
		
        protected BaseCollectionViewController()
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

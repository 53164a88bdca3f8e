using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.ViewModels;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace Hoppers
{
    public abstract class BaseTabBarViewController<TViewModel> : BaseTabBarViewController
        where TViewModel : class, IMvxViewModel
    {
        protected BaseTabBarViewController()
        {
        }
        /// <summary>
        /// Hides the inherited ViewModel with a typed view of the same value, stored through the
        /// base property.
        /// </summary>
        public new TViewModel ViewModel
        {
            // Null passes through this cast; a base view model of another type throws
            // InvalidCastException.
            get { return (TViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}

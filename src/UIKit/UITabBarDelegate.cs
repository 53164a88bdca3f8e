/*
 * Event argument classes for tab bar notifications, which carry a selected view controller, a
 * single item, a set of items, or a final set of items with a flag saying whether they changed. A
 * default tab bar delegate is included, and its item-selection callback does nothing. Each
 * argument type only stores what its constructor receives and exposes it through settable
 * properties, so a handler can replace the values.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UITabBarSelectionEventArgs : EventArgs
    {
        private UIViewController _viewController;

        public UITabBarSelectionEventArgs (UIViewController viewController)
        {
            // The constructor assigns through the property setter instead of the field; since the
            // setter only assigns, the result is the same.
            ViewController = viewController;
        }

        public UIViewController ViewController {
            get {
                return _viewController;
            }
            set {
                _viewController = value;
            }
        }
    }

    public class UITabBarDelegate : IUITabBarDelegate
    {
        public UITabBarDelegate ()
        {
        }

        #region IUITabBarDelegate implementation

        public virtual void ItemSelected (UITabBar tabbar, UITabBarItem item)
        {
        }

        #endregion
    }

    public class UITabBarItemsEventArgs : EventArgs
    {
        private UITabBarItem[] _Items;

        public UITabBarItemsEventArgs (UITabBarItem[] items)
        {
            _Items = items;
        }

        public UITabBarItem[] Items {
            get {
                return _Items;
            }
            set {
                _Items = value;
            }
        }
    }

    public class UITabBarFinalItemsEventArgs : EventArgs
    {
        private bool _Changed;
        private UITabBarItem[] _Items;

        public UITabBarFinalItemsEventArgs (UITabBarItem[] items, bool changed)
        {
            _Items = items;
            _Changed = changed;
        }

        public bool Changed {
            get {
                return _Changed;
            }
            set {
                _Changed = value;
            }
        }

        /// <summary>
        /// This property has no access modifier, so it is private, and code outside this class can
        /// read only Changed, not the items passed to the constructor.
        /// </summary>
        UITabBarItem[] Items {
            get {
                return _Items;
            }
            set {
                _Items = value;
            }
        }
    }

    public class UITabBarItemEventArgs : EventArgs
    {
        private UITabBarItem _Item;

        public UITabBarItemEventArgs (UITabBarItem item)
        {
            _Item = item;
        }

        public UITabBarItem Item {
            get {
                return _Item;
            }
            set {
                _Item = value;
            }
        }
    }
}

/*
 * Popover form of the presentation controller that records where a popover is anchored (a bar
 * button item, a transform or a view), which views stay passthrough, and a delegate. Create builds
 * a GameObject on the UI layer and adds the component, and Init then stores the presented and
 * presenting controllers through the base class and returns this for chaining. Every setter only
 * stores its value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UIPopoverPresentationController : UIPresentationController
    {
        private List<UIView> _passthroughViews;
        private UIBarButtonItem _barButtonItem;
        private Transform _sourceTransform;
        private UIView _sourceView;
        private object _weakDelegate;

        public List<UIView> PassthroughViews {
            get {
                return _passthroughViews;
            }
            set {
                _passthroughViews = value;
            }
        }

        public UIBarButtonItem BarButtonItem {
            get {
                return _barButtonItem;
            }
            set {
                _barButtonItem = value;
            }
        }

        public Transform SourceTransform {
            get {
                return _sourceTransform;
            }
            set {
                _sourceTransform = value;
            }
        }

        public UIView SourceView {
            get {
                return _sourceView;
            }
            set {
                _sourceView = value;
            }
        }

        /// <summary>
        /// The typed delegate shares storage with WeakDelegate, so reading it yields null whenever
        /// the stored object does not implement the popover presentation delegate interface, even
        /// though WeakDelegate is non-null.
        /// </summary>
        public IUIPopoverPresentationControllerDelegate Delegate {
            get {
                return WeakDelegate as IUIPopoverPresentationControllerDelegate;
            }
            set {
                WeakDelegate = value;
            }
        }

        public object WeakDelegate {
            get {
                return _weakDelegate;
            }
            set {
                _weakDelegate = value;
            }
        }

        public static UIPopoverPresentationController Create ()
        {
            GameObject NewUIPopoverPresentationControllerGameObject = new GameObject ();
            NewUIPopoverPresentationControllerGameObject.name = typeof(UIPopoverPresentationController).Name;
            NewUIPopoverPresentationControllerGameObject.layer = LayerMask.NameToLayer ("UI");
            // On an active GameObject, AddComponent runs the inherited Awake before returning, so
            // the controller is already parented under the UI camera when Create returns.
            return NewUIPopoverPresentationControllerGameObject.AddComponent<UIPopoverPresentationController> ();
        }

        public override UIPresentationController Init (UIViewController presentedViewController, UIViewController presentingViewController)
        {
            base.Init (presentedViewController, presentingViewController);

            return this;
        }
    }
}

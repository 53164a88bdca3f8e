/*
 * Base presentation controller: a MonoBehaviour that, in Awake, finds the camera rendering the UI
 * layer and parents itself under it, and holds the presented and presenting view controllers along
 * with a container view and a presented view. Create makes a GameObject on the UI layer and adds
 * the component. Init should follow to record the two controllers, and subclasses such as the
 * popover controller call the base Init before returning themselves. Dispose uses the standard
 * pattern, with the virtual Dispose(bool) as the hook for subclasses.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UIPresentationController : MonoBehaviour, IDisposable
    {
        private UICamera _uiCamera;
        private UIView _containerView;
        private UIView _presentedView;
        private UIViewController _presentedViewController;
        private UIViewController _presentingViewController;

        public bool ShouldPresentInFullscreen = false;
        public bool ShouldRemovePresentersView = false;
        public UIModalPresentationStyle PresentationStyle;

        public UIView ContainerView {
            get {
                return _containerView;
            }
            set {
                _containerView = value;
            }
        }

        public UIView PresentedView {
            get {
                return _presentedView;
            }
            set {
                _presentedView = value;
            }
        }

        public UIViewController PresentedViewController {
            get {
                return _presentedViewController;
            }
            set {
                _presentedViewController = value;
            }
        }

        public UIViewController PresentingViewController {
            get {
                return _presentingViewController;
            }
            set {
                _presentingViewController = value;
            }
        }

        protected virtual void Awake ()
        {
            _uiCamera = UICamera.FindCameraForLayer (LayerMask.NameToLayer("UI"));
            // Assigning transform.parent keeps the world position, so the local position and scale
            // are reset afterwards to place the controller exactly at the camera's origin with no
            // scaling.
            transform.parent = _uiCamera.transform;
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }

        public static UIPresentationController Create ()
        {
            GameObject NewUIPresentationControllerGameObject = new GameObject ();
            NewUIPresentationControllerGameObject.name = typeof(UIPresentationController).Name;
            NewUIPresentationControllerGameObject.layer = LayerMask.NameToLayer ("UI");
            return NewUIPresentationControllerGameObject.AddComponent<UIPresentationController> ();
        }

        public virtual UIPresentationController Init (UIViewController presentedViewController, UIViewController presentingViewController)
        {
            _presentedViewController = presentedViewController;
            _presentingViewController = presentingViewController;

            return this;
        }

        #region IDisposable implementation

        protected virtual void Dispose (bool disposing)
        {
        }

        public void Dispose ()
        {
            Dispose (true);
            // Suppressing finalization only matters if a subclass adds a finalizer, because this
            // class declares none.
            GC.SuppressFinalize (this);
        }

        #endregion
    }
}

/*
 * Keeps a popover's content in a child container so the content can be swapped without rebuilding
 * the popover. InitWithContentView builds the container and nests the view in it. The ContentView
 * setter and the one-argument SetContentView both go through the two-argument form, which hands
 * off to InitWithContentView on first use and otherwise swaps the old child for the new one in
 * place.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// Popover view that holds one content view inside a "ContentView" container; SetContentView
    /// on a popover made without InitWithContentView makes the container then.
    /// </summary>
    public class UIPopoverView : UIView
    {
        private UIView _contentContainerView;
        private UIView _contentView;

        public UIView ContentView {
            get {
                return _contentView;
            }
            set {
                SetContentView (value);
            }
        }

        protected override void Awake ()
        {
            base.Awake ();
        }

        public static UIPopoverView Create ()
        {
            GameObject NewUIPopoverViewGameObject = new GameObject ();
            NewUIPopoverViewGameObject.name = typeof(UIPopoverView).Name;
            NewUIPopoverViewGameObject.layer = LayerMask.NameToLayer ("UI");
            return NewUIPopoverViewGameObject.AddComponent<UIPopoverView> ();
        }

        public UIPopoverView InitWithContentView (UIView view)
        {
            // The field is set before the container exists; SetContentView later reads it to find
            // the view to detach.
            _contentView = view;

            _contentContainerView = UIView.Create ();
            _contentContainerView.name = "ContentView";
            AddChildView (_contentContainerView);

            _contentContainerView.AddChildView (_contentView);

            return this;
        }

        public void SetContentView (UIView view)
        {
            SetContentView (view, false);
        }

        public void SetContentView (UIView view, bool animated)
        {
            // Passing the view already held changes nothing. On a popover that has no container
            // yet, the first call with a different view builds the container through
            // InitWithContentView and stops there.
            if (view != _contentView) {
                if (_contentContainerView == null) {
                    InitWithContentView (view);
                    return;
                }
                // The old view is detached before the field is overwritten, because after that
                // nothing refers to it any more.
                _contentView.RemoveFromParentView ();
                _contentView = view;
                _contentContainerView.AddChildView (_contentView);
            }
        }
    }
}

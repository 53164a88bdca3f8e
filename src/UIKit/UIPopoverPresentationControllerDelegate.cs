/*
 * Default popover presentation delegate whose callbacks do nothing and whose ShouldDismissPopover
 * always returns true. Its methods are not virtual, so a subclass cannot override them and has to
 * hide them or reimplement the interface.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UIPopoverPresentationControllerDelegate : IUIPopoverPresentationControllerDelegate
    {
        public UIPopoverPresentationControllerDelegate ()
        {
        }

        #region IUIPopoverPresentationControllerDelegate implementation

        public void PrepareForPopoverPresentation (UIPopoverPresentationController popoverPresentationController)
        {
        }

        public bool ShouldDismissPopover (UIPopoverPresentationController popoverPresentationController)
        {
            return true;
        }

        public void DidDismissPopover (UIPopoverPresentationController popoverPresentationController)
        {
        }

        public void WillRepositionPopover (UIPopoverPresentationController popoverPresentationController, Transform targetTransform, UIView inView)
        {
        }

        #endregion
    }
}

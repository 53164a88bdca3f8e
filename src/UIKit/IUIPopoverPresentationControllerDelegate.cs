using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// Told about a popover presentation's steps, and asked whether it may be dismissed.
    /// </summary>
    public interface IUIPopoverPresentationControllerDelegate
    {
        void PrepareForPopoverPresentation (UIPopoverPresentationController popoverPresentationController);

        bool ShouldDismissPopover (UIPopoverPresentationController popoverPresentationController);

        void DidDismissPopover (UIPopoverPresentationController popoverPresentationController);

        void WillRepositionPopover (UIPopoverPresentationController popoverPresentationController, Transform targetTransform, UIView inView);
    }
}

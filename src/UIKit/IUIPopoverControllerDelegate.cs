namespace UIKit
{
    /// <summary>
    /// Asked whether a popover may be dismissed, and told when it was.
    /// </summary>
    public interface IUIPopoverControllerDelegate
    {
        void DidDismiss (UIPopoverController popoverController);

        bool ShouldDismiss (UIPopoverController popoverController);
    }
}

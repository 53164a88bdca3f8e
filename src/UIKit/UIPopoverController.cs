namespace UIKit
{
    /// <summary>
    /// The controller of a popover; its delegate is asked about dismissal.
    /// </summary>
    public class UIPopoverController
    {
    }
}

namespace UIKit
{
    /// <summary>
    /// The controller that switches between tabs; its delegate is asked about each switch.
    /// </summary>
    public class UITabBarController : UIViewController
    {
    }
}

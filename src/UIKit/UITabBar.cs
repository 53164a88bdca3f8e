namespace UIKit
{
    /// <summary>
    /// The bar of tab items; the items and the tab bar delegate refer to it.
    /// </summary>
    public class UITabBar : UIView
    {
    }
}

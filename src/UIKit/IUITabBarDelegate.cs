namespace UIKit
{
    /// <summary>
    /// Told when an item of a tab bar is selected.
    /// </summary>
    public interface IUITabBarDelegate
    {
        void ItemSelected (UITabBar tabbar, UITabBarItem item);
    }
}

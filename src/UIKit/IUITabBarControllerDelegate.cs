namespace UIKit
{
    /// <summary>
    /// Asked whether a tab may be selected and for the animation of the switch, and told when a
    /// tab was selected.
    /// </summary>
    public interface IUITabBarControllerDelegate
    {
        bool ShouldSelectViewController (UITabBarController tabController, UIViewController controller);

        void ViewControllerSelected (UITabBarController tabController, UIViewController controller);

        IUIViewControllerAnimatedTransitioning GetAnimationControllerForTransition (UITabBarController tabController, UIViewController selectedController);
    }
}

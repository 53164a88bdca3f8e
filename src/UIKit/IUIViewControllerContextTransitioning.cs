namespace UIKit
{
    /// <summary>
    /// What a transition works on: the controllers under the UITransitionContext keys and the
    /// container view; it is told when the transition is complete.
    /// </summary>
    public interface IUIViewControllerContextTransitioning
    {
        UIView ContainerView { get; }

        UIViewController GetViewControllerForKey (string key);

        void CompleteTransition (bool didComplete);
    }
}

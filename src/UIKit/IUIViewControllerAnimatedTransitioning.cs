namespace UIKit
{
    /// <summary>
    /// Plays the switch from one controller to another.
    /// </summary>
    public interface IUIViewControllerAnimatedTransitioning
    {
        void AnimateTransition (IUIViewControllerContextTransitioning transitionContext = null);
    }
}

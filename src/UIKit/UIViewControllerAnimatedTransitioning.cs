namespace UIKit
{
    /// <summary>
    /// Base of the transitions; each subclass plays its own switch.
    /// </summary>
    public abstract class UIViewControllerAnimatedTransitioning : IUIViewControllerAnimatedTransitioning
    {
        public abstract void AnimateTransition (IUIViewControllerContextTransitioning transitionContext = null);
    }
}

/*
 * Default tab bar controller delegate plus two transition animators that switch tabs at once by
 * toggling activity and visibility. The delegate allows every selection, reacts to none and
 * returns no animation controller. Each animator gets the from and to controllers from the
 * transition context, shows one and hides the other without any animation, and then reports the
 * transition as complete.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UITabBarControllerDelegate : IUITabBarControllerDelegate
    {
        public UITabBarControllerDelegate ()
        {
        }

        #region IUITabBarControllerDelegate implementation

        public virtual bool ShouldSelectViewController (UITabBarController tabController, UIViewController controller)
        {
            return true;
        }

        public virtual void ViewControllerSelected (UITabBarController tabController, UIViewController controller)
        {
        }

        public virtual IUIViewControllerAnimatedTransitioning GetAnimationControllerForTransition (UITabBarController tabController, UIViewController selectedController)
        {
            return null;
        }

        #endregion
    }

    class UITabBarControllerDeSelectedTransitioning : UIViewControllerAnimatedTransitioning
    {
        public UITabBarControllerDeSelectedTransitioning ()
        {
        }

        /// <summary>
        /// The context parameter defaults to null, and in that case the null-conditional reads
        /// leave both controllers null, so the call changes nothing and skips completion.
        /// </summary>
        public override void AnimateTransition (IUIViewControllerContextTransitioning transitionContext = null)
        {
            UIViewController fromController = transitionContext?.GetViewControllerForKey (UITransitionContext.From);
            UIViewController toController = transitionContext?.GetViewControllerForKey (UITransitionContext.To);

            UIView containerView = transitionContext?.ContainerView;

            // This is the reverse of the selected transition: the from controller is activated and
            // shown again, while the to controller is deactivated and hidden.
            if (fromController != null) {
                fromController.gameObject.SetActive (true);
                fromController.View.Hidden = false;
            }

            if (toController != null) {
                toController.gameObject.SetActive (false);
                toController.View.Hidden = true;
            }

            if (transitionContext != null) {
                transitionContext.CompleteTransition (true);
            }
        }
    }

    class UITabBarControllerSelectedTransitioning : UIViewControllerAnimatedTransitioning
    {
        public UITabBarControllerSelectedTransitioning ()
        {
        }

        public override void AnimateTransition (IUIViewControllerContextTransitioning transitionContext = null)
        {
            UIViewController fromController = transitionContext?.GetViewControllerForKey (UITransitionContext.From);
            UIViewController toController = transitionContext?.GetViewControllerForKey (UITransitionContext.To);

            UIView containerView = transitionContext?.ContainerView;

            // Both the GameObject's active state and the view's Hidden flag are changed, which
            // keeps the two in step for each controller.
            if (fromController != null) {
                fromController.gameObject.SetActive (false);
                fromController.View.Hidden = true;
            }

            if (toController != null) {
                toController.gameObject.SetActive (true);
                toController.View.Hidden = false;
            }

            // Completion is always reported as successful, because the switch is done as soon as
            // the flags are set.
            if (transitionContext != null) {
                transitionContext.CompleteTransition (true);
            }
        }
    }
}

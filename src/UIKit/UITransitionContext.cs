namespace UIKit
{
    /// <summary>
    /// The keys of the controllers a transition context holds.
    /// </summary>
    public abstract class UITransitionContext
    {
        /// <summary>
        /// The controller the transition leaves.
        /// </summary>
        public const string From = "From";

        /// <summary>
        /// The controller the transition shows.
        /// </summary>
        public const string To = "To";
    }
}

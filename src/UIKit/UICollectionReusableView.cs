using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// A view that a collection view reuses; it keeps its own transform from Awake on.
    /// </summary>
    public class UICollectionReusableView : UIView
    {
        public Transform cachedTransform;

        protected override void Awake ()
        {
            base.Awake ();
            cachedTransform = transform;
        }

        /// <summary>
        /// Called before the view is reused; subclasses clear their state here.
        /// </summary>
        public virtual void PrepareForReuse ()
        {
        }
    }
}

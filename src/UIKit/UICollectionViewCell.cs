/*
 * A reusable collection cell keeps selected and highlighted flags, resolves its content transform
 * on Awake, and clears both flags through the virtual properties when it is prepared for reuse.
 */
using UnityEngine;

namespace UIKit
{
    public class UICollectionViewCell : UICollectionReusableView
    {
        public Transform ContentView;
        public Transform BackgroundView;
        public Transform SelectedBackgroundView;

        private bool _selected = false;
        private bool _highlighted = false;
        
    	public UICollectionViewCell()
    		:base()
    	{
    	}

        public virtual bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }

        public virtual bool Highlighted
        {
            get
            {
                return _highlighted;
            }
            set
            {
                _highlighted = value;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // An assigned ContentView is kept; otherwise a direct child named "ContentView" is
            // used, falling back to the cell's own transform.
            if (ContentView == null)
            {
                var contentView = cachedTransform.Find("ContentView");
                if (contentView != null)
                {
                    ContentView = contentView;
                }
                else
                {
                    ContentView = cachedTransform;
                }
            }   
        }

        public override void PrepareForReuse()
        {
            // Going through the virtual setters lets subclass overrides react to the reset.
            Selected = false;
            Highlighted = false;
        }
    }
}

using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// Base of the UIKit views: a component whose child views are the children of its transform.
    /// </summary>
    public class UIView : MonoBehaviour
    {
        private bool _hidden;

        /// <summary>
        /// A stored flag; setting it changes nothing on screen.
        /// </summary>
        public bool Hidden {
            get {
                return _hidden;
            }
            set {
                _hidden = value;
            }
        }

        protected virtual void Awake ()
        {
        }

        /// <summary>
        /// Builds a fresh GameObject named "UIView" on the "UI" layer with a UIView on it.
        /// </summary>
        public static UIView Create ()
        {
            GameObject NewUIViewGameObject = new GameObject ();
            NewUIViewGameObject.name = typeof(UIView).Name;
            NewUIViewGameObject.layer = LayerMask.NameToLayer ("UI");
            return NewUIViewGameObject.AddComponent<UIView> ();
        }

        /// <summary>
        /// Parents the view's transform under this view's; the view keeps its world pose.
        /// </summary>
        public void AddChildView (UIView view)
        {
            view.transform.parent = transform;
        }

        /// <summary>
        /// Takes this view out of its parent, to the scene's root.
        /// </summary>
        public void RemoveFromParentView ()
        {
            transform.parent = null;
        }
    }
}

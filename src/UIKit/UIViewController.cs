using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// Base of the UIKit controllers: a component that owns one view.
    /// </summary>
    public class UIViewController : MonoBehaviour
    {
        public UIView View;
    }
}

/*
 * Default popover controller delegate: subclasses override the virtual callbacks, DidDismiss does
 * nothing and ShouldDismiss allows every dismissal by returning true.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UIPopoverControllerDelegate : IUIPopoverControllerDelegate
    {
        public UIPopoverControllerDelegate ()
        {
        }

        #region IUIPopoverControllerDelegate implementation

        public virtual void DidDismiss (UIPopoverController popoverController)
        {
        }

        public virtual bool ShouldDismiss (UIPopoverController popoverController)
        {
            return true;
        }

        #endregion
    }
}

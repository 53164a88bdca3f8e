/*
 * Tab bar item view that holds an image sprite, a title label, a badge label and the item it
 * displays. The item starts as a new empty item, not null. Setting Highlighted only stores the
 * flag.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UITabBarItemView : UIView
    {
        public UISprite ImageView;
        public UILabel TitleLabel;
        public UILabel BadgeLabel;

        private bool _highlighted = false;
        private UITabBarItem _item = new UITabBarItem ();

        public UITabBarItem Item {
            get {
                return _item;
            }
            set {
                _item = value;
            }
        }

        public bool Highlighted {
            get { 
                return _highlighted;
            }
            set {
                _highlighted = value;

                if (_highlighted) {
                }
            }
        }
    }
}

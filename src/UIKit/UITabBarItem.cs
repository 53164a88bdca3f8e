/*
 * Serializable tab bar item that adds to a bar button item its owning tab bar, a badge text,
 * selected and finished images, a highlight flag and its item view.
 */
using UnityEngine;
using System;

namespace UIKit
{
	[Serializable]
	public class UITabBarItem : UIBarButtonItem
	{
		public UITabBar TabBar;

		public string BadgeValue;

		public UISprite SelectedImage;
		public UISprite FinishedSelectedImage;
		public UISprite FinishedUnselectedImage;

		public bool Highlighted = false;

		private UITabBarItemView _itemView;
		public UITabBarItemView ItemView {
			get {
				return _itemView;
			}
			set {
				_itemView = value;
			}
		}
	}
}

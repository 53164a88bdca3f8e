/*
 * Progress bar view that stores a progress value, along with images and tint colors for the filled
 * part and for the track. The Progress setter calls SetProgress with animation requested, and
 * SetProgress only records the value. No clamping is applied, so a value such as 1.5 or -0.2 is
 * stored as given. The image and color properties only store what they are given.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    public class UIProgressView : UIView
    {
        private float _progress;
        private UIImage _progressImage;
        private Color _progressTintColor;
        private UIImage _trackImage;
        private Color _trackTintColor;

        public float Progress {
            get{ 
                return _progress;
            }
            set { 
                SetProgress (value, true);
            }
        }

        public UIImage ProgressImage {
            get{ 
                return _progressImage;
            }
            set {
                _progressImage = value;
            }
        }

        public Color ProgressTintColor {
            get {
                return _progressTintColor;
            }
            set {
                _progressTintColor = value;
            }
        }

        public UIImage TrackImage {
            get {
                return _trackImage;
            }
            set {
                _trackImage = value;
            }
        }

        public Color TrackTintColor {
            get {
                return _trackTintColor;
            }
            set {
                _trackTintColor = value;
            }
        }

        public void SetProgress (float progress, bool animated)
        {
            _progress = progress;
        }
    }
}

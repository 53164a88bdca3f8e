using System.Xml.Serialization;
using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// Bit flags: Up, Down, Left and Right each take one bit, so they can be OR-ed together.
    /// </summary>
    public enum UIPopoverArrowDirection {
        /// <summary>
        /// Means that no arrow direction is preferred.
        /// </summary>
        Unknown = 0x0000,
        /// <summary>
        /// Means that the arrow should point upward
        /// </summary>
        Up = 0x0001,
        /// <summary>
        /// Means that the arrow should point downward
        /// </summary>
        Down = 0x0002,
        /// <summary>
        /// Means that the arrow should point towards the left
        /// </summary>
        Left = 0x0004,
        /// <summary>
        /// Means that the arrow should point towards the right
        /// </summary>
        Right = 0x0008,
        /// <summary>
        /// Any is all four direction bits together: 0x1 | 0x2 | 0x4 | 0x8 = 0xF.
        /// </summary>
        Any = 0x000F
    }

    /// <summary>
    /// Geometry for a popover frame arrow, given as plain public fields.
    /// </summary>
    public class UIPopoverBackgroundView : UIView
    {
        public UIPopoverArrowDirection ArrowDirection;
        public float ArrowOffset;
        public float ArrowBase;
        public float ArrowHeight;
    }
}

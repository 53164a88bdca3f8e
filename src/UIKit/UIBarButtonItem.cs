using System;

namespace UIKit
{
    /// <summary>
    /// Base of the bar items; serializable so items can be set in the inspector.
    /// </summary>
    [Serializable]
    public class UIBarButtonItem
    {
    }
}

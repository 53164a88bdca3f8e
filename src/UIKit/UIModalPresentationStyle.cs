namespace UIKit
{
    /// <summary>
    /// How a presentation controller presents its view; no style is named in this version.
    /// </summary>
    public enum UIModalPresentationStyle
    {
    }
}

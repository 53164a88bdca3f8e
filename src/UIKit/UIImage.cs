namespace UIKit
{
    /// <summary>
    /// An image that a view holds, such as the progress view's progress and track images.
    /// </summary>
    public class UIImage
    {
    }
}

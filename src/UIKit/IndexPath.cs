namespace UIKit
{
    /// <summary>
    /// The position of an item in a collection view.
    /// </summary>
    public class IndexPath
    {
        public IndexPath (int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}

namespace UIKit
{
    /// <summary>
    /// Supplies a collection view's cells; told when each cell is about to be shown.
    /// </summary>
    public class UICollectionViewSource
    {
        public virtual void WillDisplayCell (UICollectionView collectionView, UICollectionViewCell cell, IndexPath indexPath)
        {
        }
    }
}

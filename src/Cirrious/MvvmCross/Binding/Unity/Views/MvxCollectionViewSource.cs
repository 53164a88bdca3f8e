using System.Collections;
using System.Collections.Specialized;
using Cirrious.MvvmCross.Binding.BindingContext;
using UIKit;

namespace Cirrious.MvvmCross.Binding.Unity.Views
{
    /// <summary>
    /// Source of a collection view bound to a list: each item gets a cell from the collection view,
    /// with the item as the cell's data context, then WillDisplayCell. Items added to an
    /// INotifyCollectionChanged list get their cells as they come; any other change remakes them all.
    /// </summary>
    public class MvxCollectionViewSource : UICollectionViewSource
    {
        private readonly UICollectionView _collectionView;
        private IEnumerable _itemsSource;

        public MvxCollectionViewSource(UICollectionView collectionView)
        {
            _collectionView = collectionView;
        }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                var oldList = _itemsSource as INotifyCollectionChanged;
                if (oldList != null)
                    oldList.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                var newList = _itemsSource as INotifyCollectionChanged;
                if (newList != null)
                    newList.CollectionChanged += OnCollectionChanged;
                ReloadData();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Add)
            {
                ReloadData();
                return;
            }
            for (int i = 0; i < e.NewItems.Count; i++)
                ShowCell(e.NewItems[i], e.NewStartingIndex + i);
        }

        private void ReloadData()
        {
            _collectionView.RemoveAllCells();
            if (_itemsSource == null)
                return;
            int index = 0;
            foreach (var item in _itemsSource)
                ShowCell(item, index++);
        }

        private void ShowCell(object item, int index)
        {
            var indexPath = new IndexPath(index);
            UICollectionViewCell cell = _collectionView.CreateCell(indexPath);
            var owner = cell as IMvxBindingContextOwner;
            if (owner != null)
                owner.BindingContext.DataContext = item;
            WillDisplayCell(_collectionView, cell, indexPath);
        }
    }
}

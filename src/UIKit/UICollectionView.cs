using System.Collections.Generic;
using UnityEngine;

namespace UIKit
{
    /// <summary>
    /// A view that shows one cell per item, each a copy of CellTemplate placed under this view;
    /// ChildList holds the cells in item order.
    /// </summary>
    public class UICollectionView : UIView
    {
        public UICollectionViewCell CellTemplate;

        private readonly List<UICollectionViewCell> _childList = new List<UICollectionViewCell> ();
        private UICollectionViewSource _source;

        public List<UICollectionViewCell> ChildList {
            get {
                return _childList;
            }
        }

        public UICollectionViewSource Source {
            get {
                return _source;
            }
            set {
                _source = value;
            }
        }

        /// <summary>
        /// Copies the template into a new active cell at indexPath, under this view at the
        /// template's local place.
        /// </summary>
        public UICollectionViewCell CreateCell (IndexPath indexPath)
        {
            UICollectionViewCell cell = Instantiate (CellTemplate);
            cell.transform.SetParent (transform, false);
            _childList.Insert (indexPath.Index, cell);
            cell.gameObject.SetActive (true);
            return cell;
        }

        /// <summary>
        /// Destroys every cell.
        /// </summary>
        public void RemoveAllCells ()
        {
            foreach (UICollectionViewCell cell in _childList) {
                Destroy (cell.gameObject);
            }
            _childList.Clear ();
        }
    }
}

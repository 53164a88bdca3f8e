/*
 * Stacks DialogMessageView cells vertically as each is about to be shown. The first cell goes at y
 * 0 and each later one goes 10 units below the bottom of the cell before it. The cell's index and
 * the height it takes up are then reported to the callback given at construction.
 */
using System;
using UnityEngine;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Unity.Views;
using Cirrious.MvvmCross.ViewModels;
using UIKit;
using Cirrious.MvvmCross.Binding.Bindings;
using Cirrious.MvvmCross.Binding;

public class DialogMessageCollectionViewSource : MvxCollectionViewSource
{
    System.Action<int,float> _displayCallback;

    public DialogMessageCollectionViewSource(UICollectionView collectionView, Action<int, float> callback) : base(collectionView) 
    {
        _displayCallback = callback;
    }

    public override void WillDisplayCell(UICollectionView collectionView, 
        UICollectionViewCell cell, 
        IndexPath indexPath)
    {
        DialogMessageView cellControl = cell.GetComponent<DialogMessageView>();
        if (cellControl != null)
        {
            // Uses the previous cell's y as the reference, so that cell must already be placed. If
            // the previous cell has no DialogMessageView, this cell keeps its current position.
            if (indexPath.Index > 0)
            {
                UICollectionViewCell previousCell = collectionView.ChildList[indexPath.Index - 1];
                DialogMessageView previousControl = previousCell.GetComponent<DialogMessageView>();
                if (previousControl != null)
                {
                    // Example: a previous cell at y -120 with a box 80 high puts this cell at -120
                    // - (80 + 10) = -210.
                    cellControl.transform.localPosition = new Vector3(cellControl.transform.localPosition.x, previousControl.transform.localPosition.y - (previousControl.ImageMessageBox.height + 10),
                        cellControl.transform.localPosition.z);
                }
            }
            else
            {
                cellControl.transform.localPosition = new Vector3(cellControl.transform.localPosition.x, 0, cellControl.transform.localPosition.z);
            }

            if (_displayCallback != null)
                _displayCallback.Invoke(indexPath.Index, cellControl.ImageMessageBox.height + 10);
        }
    }

}

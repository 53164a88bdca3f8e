/*
 * Controller for the dialog screen. On load it moves the background under the camera tagged
 * WorldOverlayCamera, on the WorldOverlay layer. It binds the message list to a collection source
 * and the next button to NextMessageCommand. The list starts one clipping panel height below its
 * resting place. The source calls ShowMessage to scroll the list upward, and when the tween ends
 * the view model is told the animation finished.
 */
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Unity.Views;
using EvdaFen.MvvmCross.Binding.Unity.Views;
using DG.Tweening;
using UnityEngine;

[MvxUnityView("Views/UI/DialogView")]
public class DialogView : BaseCollectionViewController<DialogViewModel>
{
	public UIPanel ClippingPanel;
	public UIButton BtnNextMessage;
	public GameObject background;

	protected override void ViewDidLoad()
	{
		base.ViewDidLoad();

		// add the background disc to the worldoverlay camera and layer
		Camera worldOverlayCamera = GameObject.FindGameObjectWithTag("WorldOverlayCamera").GetComponent<Camera>();
		background.layer = LayerMask.NameToLayer("WorldOverlay");
		background.transform.parent = worldOverlayCamera.transform;
		background.transform.localPosition = Vector3.one; // HACK - prevents starting at 0, 0, 0 and hence not spotting it on occasion.
		background.transform.localRotation = Quaternion.identity;
		background.transform.localScale = Vector3.one;

		// bind
		var bindingSet = this.CreateBindingSet<DialogView, DialogViewModel>();

		// The adapter receives ShowMessage as its callback, so the scrolling for each newly shown
		// message is driven from here.
		DialogMessageCollectionViewSource adapter = new DialogMessageCollectionViewSource(CollectionView, this.ShowMessage);
		CollectionView.Source = adapter;

		bindingSet.Bind<DialogMessageCollectionViewSource>(adapter).To(vm => vm.MessageList);
		bindingSet.Bind<UIButton>(BtnNextMessage).To(vm => vm.NextMessageCommand);
		bindingSet.Apply();

		// set the initial scroll position of the collection view
		CollectionView.transform.localPosition = new Vector3(CollectionView.gameObject.transform.localPosition.x, -ClippingPanel.height, CollectionView.gameObject.transform.localPosition.z);
	}

	/// <summary>
	/// The first message is measured from the starting offset: a panel height of 400 with a raise
	/// of 80 gives -320. Later messages add their raise to the current y, so a raise of 60 then
	/// gives -260. The move takes 0.5 seconds.
	/// </summary>
	private void ShowMessage(int messageIndex, float raiseUpHeight)
	{
		float moveToY = 0f;

		if (messageIndex == 0)
		{
			moveToY = -ClippingPanel.height + raiseUpHeight;
		}
		else
		{
			moveToY = CollectionView.transform.localPosition.y + raiseUpHeight;
		}

		CollectionView.transform.DOLocalMoveY(moveToY, 0.5f).OnComplete(() =>
		{
			ViewModel.FinishShowAnimation();
		}
		);
	}

	/// <summary>
	/// The background was reparented under the overlay camera, so it is no longer part of this
	/// view's hierarchy and has to be destroyed here explicitly.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		DestroyImmediate(background);
		base.Dispose(disposing);
	}
}

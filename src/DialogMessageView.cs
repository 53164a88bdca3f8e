/*
 * Collection cell that shows one dialog line. When its view model is bound, it fills the name and
 * message labels and then places the cell on the left or the right. For a left message the cell
 * moves to x = -50 and the box keeps its normal orientation. For a right message the cell moves to
 * x = 50 and the box is mirrored.
 */
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Unity.Views;
using EvdaFen.MvvmCross.Binding.Unity.Views;
using UnityEngine;

public class DialogMessageView : BaseCollectionViewCell<DialogMessageViewModel>
{
	public UISprite ImageMessageBox;
	public UILabel LabelCharacterName;
	public UILabel LabelMessage;

	protected override void Awake()
	{
		base.Awake();

		this.DelayBind(() =>
		{
			LabelCharacterName.text = ViewModel.CharacterName;
			LabelMessage.text = ViewModel.Message;

			if (ViewModel.IsLeft)
			{
				gameObject.transform.localPosition = new Vector3(-50f, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
				// Restoring the scale to one here undoes any earlier horizontal flip of the box.
				ImageMessageBox.transform.localScale = Vector3.one;
			}
			else
			{
				gameObject.transform.localPosition = new Vector3(50f, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
				ImageMessageBox.transform.localScale = new Vector3(-1, 1, 1);
			}

			// Re-evaluates the sprite's anchors after the position and scale changes above.
			ImageMessageBox.ResetAndUpdateAnchors();
		}
		);
	}
}

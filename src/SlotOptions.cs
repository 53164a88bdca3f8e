/*
 * Keeps a slot's action buttons and shows or hides its options panel and close button together
 * through IsShow, both starting hidden in Start.
 */
using UnityEngine;

public class SlotOptions : MonoBehaviour {

	public UIButton RushButton;
	public UIButton SpeedButton;
	public UIButton RemoveButton;

	public UIButton CloseButton;

	public GameObject MoveableOptions;

	public UILabel RushCostLabel;

	public UIGrid ButtonGrid;

	private bool _IsShow = false;
	public bool IsShow
	{
		get{
			return _IsShow;
		}
		set{
			// Assigning the current value returns early, so Show or Hide only runs on an actual
			// change.
			if(_IsShow == value)
				return;
			
			_IsShow = value;
			if(_IsShow)
				Show();
			else
				Hide();
		}
	}

	// Use this for initialization
	public void Start () 
	{
		MoveableOptions.gameObject.SetActive(false);
		CloseButton.gameObject.SetActive(false);
	}

	private void Show()
	{
		MoveableOptions.gameObject.SetActive(true);
		CloseButton.gameObject.SetActive(true);
	}
	private void Hide()
	{
		MoveableOptions.gameObject.SetActive(false);
		CloseButton.gameObject.SetActive(false);
	}
	
}

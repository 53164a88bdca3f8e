/*
 * Presenter with no behaviour of its own: it only hands the application delegate to the modal
 * tab-bar navigation presenter base.
 */
using Cirrious.MvvmCross.Unity.Views;
using Cirrious.MvvmCross.Unity.Views.Presenters;
using Cirrious.MvvmCross.Unity.Platform;
using Cirrious.MvvmCross.ViewModels;

public class BaseViewPresenter : MvxModalTabBarNavSupportUnityViewPresenter
{
	public BaseViewPresenter(IMvxApplicationDelegate applicationDelegate) : base(applicationDelegate)
	{
	}
}

namespace OurMallGame.Services
{
	/// <summary>
	/// The states of the main screen that the Change*StateParameter classes switch to.
	/// </summary>
	public enum MainState
	{
		Normal,
		Order,
		Map,
		BoostTips,
		BoostSoldOut,
		Popup,
		AdsOffer
	}
}

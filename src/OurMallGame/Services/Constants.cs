/*
 * Parameter objects that request a change of main state. Each subclass sets State to one MainState
 * value in its constructor. The order parameter also carries product, brand and category ids,
 * which start at zero.
 */
namespace OurMallGame.Services
{
	public class ChangeToOrderStateParameter : ChangeStateBaseParameter
	{
		public ChangeToOrderStateParameter ()
		{
			// All three ids start at zero, and callers assign real ids through the public setters
			// after construction.
			ProductId = 0;
			BrandId = 0;
			CategoryId = 0;

			State = MainState.Order;
		}

		public int ProductId { get; set; }

		public int BrandId { get; set; }

		public int CategoryId { get; set; }
	}

	public class ChangeStateBaseParameter
	{
		/// <summary>
		/// Leaves State at the enum's default value; every subclass here overwrites it in its own
		/// constructor.
		/// </summary>
		public ChangeStateBaseParameter ()
		{
		}

		/// <summary>
		/// The public setter lets State change after construction, so a parameter's subclass type
		/// alone does not guarantee its State.
		/// </summary>
		public MainState State { get; set; }
	}

	public class ChangeToNormalStateParameter : ChangeStateBaseParameter
	{
		public ChangeToNormalStateParameter ()
		{
			State = MainState.Normal;
		}
	}

	public class ChangeToMapStateParameter : ChangeStateBaseParameter
	{
		public ChangeToMapStateParameter ()
		{
			State = MainState.Map;
		}
	}

	public class ChangeToBoostTipsStateParameter : ChangeStateBaseParameter
	{
		public ChangeToBoostTipsStateParameter ()
		{
			State = MainState.BoostTips;
		}
	}

	public class ChangeToBoostSoldOutStateParameter : ChangeStateBaseParameter
	{
		public ChangeToBoostSoldOutStateParameter ()
		{
			State = MainState.BoostSoldOut;
		}
	}

	public class ChangeToPopupStateParameter : ChangeStateBaseParameter
	{
		public ChangeToPopupStateParameter ()
		{
			State = MainState.Popup;
		}
	}

	public class ChangeToAdsOfferStateParameter : ChangeStateBaseParameter
	{
		public ChangeToAdsOfferStateParameter ()
		{
			State = MainState.AdsOffer;
		}
	}
}

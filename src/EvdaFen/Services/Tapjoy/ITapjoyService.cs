/*
 * Contract for a Tapjoy service. It covers initialisation, a debug switch, the virtual-currency
 * balance with spending and awarding, event and user tracking, and placement content. Apart from
 * IsPlacementContentAvailable, every method returns void. Outcomes therefore reach callers only
 * through the events declared here, and a handler subscribed after an event has been raised will
 * not see it.
 */
using System;
using UnityEngine;

namespace EvdaFen.Services.Tapjoy {
	public interface ITapjoyService {
		event Action<bool> InitCompleted;
		
		event Action<string> RequestSucceed;
		event Action<string> RequestFailed;
		event Action<string> ContentIsReady;
		event Action<string> ContentAppeared;
		event Action<string> ContentDisappeared;
		
		event Action<string, int> CurrencyRequestSucceeded;
		event Action<string> CurrencyRequestFailed;
		event Action SpendCurrencySucceeded;
		event Action<string> SpendCurrencyFailed;
		event Action AwardCurrencySucceeded;
		event Action<string> AwardCurrencyFailed;
		event Action<int> CurrencyEarned;
		
		void Init (string applicationId, bool showDefaultEarnedCurrencyAlert = false, string userId = null);
		
		void SetDebugEnabled (bool shouldEnable);
		
		void GetCurrencyBalance ();

		void SpendCurrency (int points);

		void AwardCurrency (int points);

		void SetCurrencyMultiplier (int multiplier);

		void ActionComplete (string action);

		void TrackEvent(string eventName, string category, string param1 = null, string param2 = null);

		void SetUserCohortVariable(int index, string value);

		void SetUserLevel(int level);

		void RequestPlacement (string placementName);
		
		/// <summary>
		/// This is the only member that answers synchronously, returning a bool instead of going
		/// through an event.
		/// </summary>
		bool IsPlacementContentAvailable (string placementName);
		
		void ShowPlacementContent (string placementName);
	}
}

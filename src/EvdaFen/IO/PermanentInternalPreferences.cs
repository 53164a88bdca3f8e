/*
 * Stores a reset record in the preference store under "permanent:"-prefixed keys: the last reset
 * time and the reset count. ApplicationReset updates both and then saves the store.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EvdaFen.IO {
	public class PermanentInternalPreferences: ApplicationInternalPreferences {
		private const string PrefKeyLastResetDateTime = "last_reset_datetime";
		private const string PrefKeyResetCount = "reset_count";

		/// <summary>
		/// Null until read or set; a null result from the store leaves it null, so the next get
		/// queries the store again.
		/// </summary>
		private DateTime? _LastResetDateTime;

		public PermanentInternalPreferences(Preferences preference, ApplicationDetails appDetails)
			: base(preference, appDetails, "permanent:") {
		}

		public override Dictionary<string, System.Type> DefinedPreferenceKeys {
			get {
				base.DefinedPreferenceKeys.Add(PrefKeyLastResetDateTime, typeof(DateTime));
				base.DefinedPreferenceKeys.Add(PrefKeyResetCount, typeof(int));
				return base.DefinedPreferenceKeys;
			}
		}

		public DateTime? LastResetDateTime {
			get {
				if(!_LastResetDateTime.HasValue) {
					_LastResetDateTime = preferences.GetDateTime(preferenceKeyPrefix + PrefKeyLastResetDateTime);
				}
				return _LastResetDateTime;
			}
			private set {
				_LastResetDateTime = value;
				preferences.SetDateTime(preferenceKeyPrefix + PrefKeyLastResetDateTime, value);
			}
		}

		public int ResetCount {
			get {
				// Read from the store on every get, with 0 when no count has been stored.
				return preferences.GetInt(preferenceKeyPrefix + PrefKeyResetCount, 0);
			}
			private set {
				preferences.SetInt(preferenceKeyPrefix + PrefKeyResetCount, value);
			}
		}

		public void ApplicationReset() {
			LastResetDateTime = DateTime.Now;
			// A read-then-write: with a stored count of 2 this reads 2 and writes 3.
			ResetCount += 1;
			preferences.Save();
		}
	}
}

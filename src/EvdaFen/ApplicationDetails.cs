/*
 * Serializable per-platform identity records: an abstract base of five string fields, each
 * defaulting to empty, with Android, iOS and Amazon subclasses adding nothing.
 */
using System;

namespace EvdaFen {
	[Serializable]
	public abstract class PlatformInfo {
		public string DisplayName = string.Empty;
		public string ApplicationName = string.Empty;
		public string AppId = string.Empty;
		public string FolderName = string.Empty;

		public string NotificationSenderId = string.Empty;
	}

	[Serializable]
	public class AndroidPlatformInfo: PlatformInfo {}

	[Serializable]
	public class IosPlatformInfo: PlatformInfo {}

	[Serializable]
	public class AmazonPlatformInfo: PlatformInfo {}
}

/*
 * Reports the running platform; GetCurrentPlatform returns android on every call.
 */
using UnityEngine;

namespace EvdaFen
{
	public static class EvdaFenPlatform
	{
		public enum Platform
		{
			auto,
			unity,
			ios,
			android,
			kindle,
		}

		public static Platform GetCurrentPlatform()
		{
			return Platform.android;
		}
	}
}

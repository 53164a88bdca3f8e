/*
 * Static helpers that quit the Unity application, or first open a "package:" URL built from an
 * application's id and then quit.
 */
using UnityEngine;

namespace EvdaFen {
	public static class ApplicationUtils {
		public static void Quit() {
			UnityEngine.Application.Quit();
		}

		public static void Uninstall(ApplicationDetails Details = null) {
			if(Details == null) {
				Details = ApplicationDetails.CurrentDetails;
			}
			UnityEngine.Application.OpenURL(string.Format("package:{0}", Details.AppId));
			Quit();
		}
	}
}

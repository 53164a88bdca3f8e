/*
 * Copies the inspector's load source and folder into TextureLoader's static settings on Awake, but
 * in play mode outside debug builds it removes itself instead.
 */
using UnityEngine;

namespace EvdaFen.Loader
{
	[ExecuteInEditMode]
	public class TextureLoaderDebugger : MonoBehaviour
	{
		public LoadTextureFrom LoadTextureFrom;
		public string EditorOnlyFolder = "Assets";

		private void Awake()
		{
			if (Application.isPlaying && !Debug.isDebugBuild)
			{
				Destroy(this);
				return;
			}

			UpdateSettings();
		}

		private void UpdateSettings()
		{
			// These settings are static, so with several debuggers the last one to wake wins.
			if (TextureLoader.LoadTextureFrom != LoadTextureFrom)
			{
				TextureLoader.LoadTextureFrom = LoadTextureFrom;
			}

			if (TextureLoader.EditorOnlyFolder != EditorOnlyFolder)
			{
				TextureLoader.EditorOnlyFolder = EditorOnlyFolder;
			}
		}
	}
}

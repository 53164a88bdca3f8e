/*
 * On Awake, pushes the inspector's wallpaper source and editor folder into WallpaperLoader's
 * static settings. In a non-debug player build it removes itself instead.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WallpaperLoaderDebugger : MonoBehaviour
{
	public LoadWallpaperFrom LoadWallpaperFrom;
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
		if (WallpaperLoader.LoadWallpaperFrom != LoadWallpaperFrom)
		{
			WallpaperLoader.LoadWallpaperFrom = LoadWallpaperFrom;
		}
		if (WallpaperLoader.EditorOnlyFolder != EditorOnlyFolder)
		{
			WallpaperLoader.EditorOnlyFolder = EditorOnlyFolder;
		}
	}
}

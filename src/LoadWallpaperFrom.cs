/// <summary>
/// Selects whether wallpapers are loaded from asset bundles or from an editor-only folder.
/// </summary>
public enum LoadWallpaperFrom {
	AssetBundles = 0,
	EditorOnlyFolder = 1
}

/*
 * Loads a wallpaper texture and wraps it in a Material. In the editor with EditorOnlyFolder
 * selected, the texture comes from a PNG in a project folder. Otherwise it comes from a
 * platform-specific asset bundle located through FileRequestManager. The static settings are
 * copied onto each loader that GetOrCreate hands out. A missing or failing bundle leaves a plain
 * Mobile/Diffuse material, and UnloadAsset frees what the matching branch created.
 */
using System;
using System.Collections;
using System.IO;
using EvdaFen;
using EvdaFen.Imaging;
using EvdaFen.IO;
using EvdaFen.Loader;
using UnityEngine;

public enum LoadWallpaperFrom
{
	Network,
	EditorOnlyFolder,
}

public sealed class WallpaperLoader : AssetLoader
{
	/// <summary>
	/// These defaults are read only when GetOrCreate runs, so changing them affects later calls,
	/// not loaders already configured.
	/// </summary>
	public static string EditorOnlyFolder = "Assets";
	public static LoadWallpaperFrom LoadWallpaperFrom;


	/// <summary>
	/// Gets or creates a WallpaperLoader.
	/// The new WallpaperLoader must be loaded either by
	/// AddChild or StartCoroutine(wallpaperLoader)
	/// </summary>
	public static WallpaperLoader GetOrCreate(string bundleName, string textureName)
	{
		// The key joins the bundle and texture names with '|' for OnIdentifierChanged to split.
		// From and Folder are reset from the statics on every call, even for an existing loader.
		WallpaperLoader loader = GetOrCreate<WallpaperLoader>(string.Concat(bundleName, "|", textureName));
		loader.From = LoadWallpaperFrom;
		loader.Folder = EditorOnlyFolder;
		return loader;
	}

	public LoadWallpaperFrom From { get; set; }
	public string Folder { get; set; }

	public string BundleName { get; private set; }
	public string TextureName { get; private set; }
	public EvdaFenPlatform.Platform Platform { get; private set; }

	/// <summary>
	/// Returns the correctly formated bundle file name.
	/// Format is: BundleName.platform.assetbundle
	/// </summary>
	public string BundleFileName
	{
		get
		{
			return string.Format("{0}.{1}.assetbundle", BundleName, Platform);
		}
	}

	public WallpaperLoader()
	{
		Platform = EvdaFenPlatform.GetCurrentPlatform();
	}

	private AssetBundle _assetBundle;

	/// <summary>
	/// The Shader that will be used to shade the wallpaper Material
	/// </summary>
	public Shader Shader { get; set; }

	/// <summary>
	/// The Material of the loaded wallpaper
	/// </summary>
	public Material Material
	{
		get
		{
			return (Material)Asset;
		}
		private set
		{
			Asset = value;
		}
	}

	#region Overrides of AbstractLoader

	protected override void OnIdentifierChanged()
	{
		// Example: the identifier Lobby|Floor gives BundleName Lobby and TextureName Floor.
		var parts = Identifier.Split('|');
		BundleName = parts[0];
		TextureName = parts[1];
	}

    protected override IEnumerator LoadAsset()
    {
        if(Application.isEditor && From == LoadWallpaperFrom.EditorOnlyFolder)
        {
            // GetOrCreate's directory of dataPath is the project folder, so Folder Assets and
            // TextureName Sky give <project>/Assets/Sky.png.
            string textureFilePath = string.Format("{0}/{1}/{2}.png", System.IO.Path.GetDirectoryName(Application.dataPath), Folder, TextureName);
            Texture2D texture = CreateTexture(TextureName, textureFilePath);
            if (texture == null)
            {
                // No decoder accepts the file: the plain Mobile/Diffuse material, as after a
                // failed bundle.
                Material = new Material(Shader.Find("Mobile/Diffuse"));
                Debug.LogError("Wallpaper:" + textureFilePath + " cannot be decoded");
            }
            else
            {
                Material = CreateMaterial(texture, Shader);
            }
        }
		
		else if (FileRequestManager.FileExists(BundleFileName))
		{
            string bundleFilePath = FileRequestManager.FilePath(BundleFileName);
			try
			{
				byte[] bundleFile;
				//! FileMode has to be Open to ensure that the file exists, otherwise Application hangs
				using (var fs = File.Open(bundleFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					bundleFile = new byte[fs.Length];
					int offset = 0;
					long toRead = fs.Length;
					// The bundle is read fully into memory in chunks of at most 32768 bytes,
					// updating Progress after each. Example: a 100000-byte file reports about
					// 0.33, 0.66, 0.98, then 1.
					while (toRead > 0)
					{
						int read = fs.Read(bundleFile, offset, Math.Min(32768, (int)toRead));
						offset += read;
						toRead -= read;
						Progress = (fs.Length - toRead) / (float)fs.Length;
					}
                    fs.Close();
				}
				// The bundle is kept in _assetBundle so UnloadAsset can unload it together with
				// its assets.
				_assetBundle = AssetBundle.LoadFromMemory(bundleFile);
				Texture2D texture = _assetBundle.LoadAsset(TextureName, typeof(Texture2D)) as Texture2D;
				if (texture == null)
				{
					// When no asset is named TextureName, this falls back to the bundle's first
					// Texture2D. A bundle with no textures throws here and lands in the catch
					// below.
					texture = _assetBundle.LoadAllAssets(typeof(Texture2D))[0] as Texture2D;
				}
				Material = CreateMaterial(texture, Shader);
			}
			catch (Exception ex)
			{
				Material = new Material(Shader.Find("Mobile/Diffuse"));
				Debug.LogError("Wallpaper:" + BundleFileName + "\n" + ex);
			}
		}
		else
		{
			Material = new Material(Shader.Find("Mobile/Diffuse"));
			Debug.LogException(new Exception("Wallpaper:" + BundleFileName + " missing"));
		}
		// Everything happens before the single yield break, so the load completes in the
		// coroutine's first step.
		Progress = 1;
        yield break;
    }

    private static Material CreateMaterial(Texture2D texture, Shader shader)
	{
		return new Material(shader)
		{
			name = texture.name,
			mainTexture = texture,
		};
	}

    private static Texture2D CreateTexture(string textureName, string textureFilePath)
    {
        Texture2D texture = null;
        FileStream fs = File.Open(textureFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        ITextureDecoder textureDecoder = null;
        if (fs == null)
        {
            throw new Exception(string.Format("{0} Stream is null", textureFilePath));
        }
        // An empty file throws rather than returning null, so the caller's null check only sees
        // files that no decoder accepts.
        if (fs.Length == 0)
        {
            fs.Close();
            throw new Exception(string.Format("{0} Stream is empty", textureFilePath));
        }
        try
        {
            textureDecoder = EvdaFen.Imaging.TextureDecoder.Create(fs);
        }
        catch (Exception)
        { }
        if (textureDecoder == null)
        {
            fs.Close();
        }
        else
        {
            using (fs)
            {
                textureDecoder.Decode(fs, null);
            }
            texture = new Texture2D(textureDecoder.Width, textureDecoder.Height, textureDecoder.TextureFormat, textureDecoder.MipMap);
            texture.name = textureName;
            // Only the first RawDataList entry is uploaded. Apply(false, true) skips mipmap
            // recalculation and releases the CPU-side copy.
            texture.LoadRawTextureData(textureDecoder.RawDataList[0]);
            texture.Apply(false, true);

        }
        return texture;
    }



    protected override void UnloadAsset()
    {
        // Uses the same test as LoadAsset. The editor texture was created here in code, so it is
        // destroyed, reading it through the Material before the Material itself goes.
        if(Application.isEditor && From == LoadWallpaperFrom.EditorOnlyFolder)
        {
            if (Material != null && Material.mainTexture != null)
            {
                GameObject.Destroy(Material.mainTexture);
                Material.mainTexture = null;
            }
            if (Material != null)
            {
                GameObject.Destroy(Material);
                Material = null;
            }
        }
        else
        {
            if (_assetBundle != null)
            {
                // Unload(true) also unloads the texture taken from the bundle, leaving only the
                // code-made Material to destroy.
                _assetBundle.Unload(true);
                _assetBundle = null;
            }
            if (Material != null)
            {
                GameObject.Destroy(Material);
                Material = null;
            }
        }
    }

	#endregion
}

/*
 * Checks WallpaperLoader, which turns a named texture from an editor folder or a downloaded bundle
 * zip into a material. On missing or broken data it falls back to a plain Mobile/Diffuse material.
 * Each test gets its own temporary root, with Data and Downloads set as the application's paths,
 * and Dispose deletes it. Run gets or creates a loader and starts it as a coroutine, and the tests
 * read its result straight after without running a frame.
 */
using System;
using System.IO;
using System.IO.Compression;
using EvdaFen.Imaging;
using UnityEngine;
using Xunit;

public class WallpaperLoaderTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "wallpapers-" + Guid.NewGuid().ToString("N"));
    private readonly string _bundle = "walls" + Guid.NewGuid().ToString("N"); // loaders outlive a test

    public WallpaperLoaderTests()
    {
        UnityPlayer.Reset();
        Application.dataPath = Path.Combine(_root, "Data");
        Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(_root, "Downloads")).FullName;
        // Every loader shares these static options, so each test starts again from Network and
        // "Assets".
        WallpaperLoader.LoadWallpaperFrom = LoadWallpaperFrom.Network;
        WallpaperLoader.EditorOnlyFolder = "Assets";
    }

    public void Dispose() { Directory.Delete(_root, true); }

    // A width x height texture whose every byte differs from its neighbours, rows included.
    private static Texture2D Picture(int width, int height)
    {
        var texture = new Texture2D(width, height);
        var data = new byte[width * height * 4];
        for (int i = 0; i < data.Length; i++)
            data[i] = (byte)(i * 7 + 1);
        texture.LoadRawTextureData(data);
        return texture;
    }

    private WallpaperLoader Run(string texture)
    {
        WallpaperLoader loader = WallpaperLoader.GetOrCreate(_bundle, texture);
        new GameObject().AddComponent<MonoBehaviour>().StartCoroutine(loader);
        return loader;
    }

    private Texture2D[] WriteBundle(params string[] names)
    {
        // "Brick" is 5 rows high and "Wood" is 4, so picking the wrong texture shows up in the
        // size as well as in the bytes.
        var textures = Array.ConvertAll(names, n => Picture(3, n.Length)); // heights differ by name
        // Each entry is the texture name plus .png, in a file named after the bundle in Downloads;
        // with no names the zip is empty.
        using (var zip = ZipFile.Open(Path.Combine(_root, "Downloads", _bundle + ".android.assetbundle"), ZipArchiveMode.Create))
            for (int i = 0; i < names.Length; i++)
                using (var entry = zip.CreateEntry(names[i] + ".png").Open())
                    entry.Write(textures[i].EncodeToPNG());
        return textures;
    }

    private Texture2D WriteEditorPng()
    {
        Texture2D picture = Picture(3, 2);
        // The PNG goes into root/Walls while dataPath is root/Data, so "Walls" is found beside the
        // data folder.
        File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(_root, "Walls")).FullName, "Brick.png"), picture.EncodeToPNG());
        Application.isEditor = true;
        WallpaperLoader.LoadWallpaperFrom = LoadWallpaperFrom.EditorOnlyFolder;
        WallpaperLoader.EditorOnlyFolder = "Walls";
        return picture;
    }

    [Fact]
    public void EditorFolderPngBecomesTheMaterialsTexture()
    {
        Texture2D picture = WriteEditorPng();
        WallpaperLoader loader = Run("Brick");
        var texture = (Texture2D)loader.Material.mainTexture;
        Assert.Equal("Brick", loader.Material.name);
        Assert.Equal((3, 2), (texture.width, texture.height));
        // PNG is lossless, so the decoded bytes match the source exactly.
        Assert.Equal(picture.GetRawTextureData(), texture.GetRawTextureData());
        Assert.Equal(1f, loader.Progress);
    }

    [Theory]
    [InlineData("Wood", "Wood")]
    [InlineData("Stone", "Brick")] // not in the bundle: its first texture
    public void DownloadedBundleGivesTheNamedTexture(string asked, string given)
    {
        Texture2D[] pictures = WriteBundle("Brick", "Wood");
        Application.isEditor = true; // the editor too loads bundles unless told to use its folder
        WallpaperLoader loader = Run(asked);
        var texture = (Texture2D)loader.Material.mainTexture;
        Assert.Equal(given, loader.Material.name);
        Assert.Equal(given, texture.name);
        // Index 0 is Brick, the bundle's first entry.
        Assert.Equal(pictures[given == "Brick" ? 0 : 1].GetRawTextureData(), texture.GetRawTextureData());
        Assert.Equal(1f, loader.Progress);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("no zip")]
    [InlineData("")] // an empty zip: no first texture
    public void MissingOrBrokenBundleGivesThePlainMaterial(string content)
    {
        if (content == "")
            WriteBundle();
        else if (content != null)
            File.WriteAllText(Path.Combine(_root, "Downloads", _bundle + ".android.assetbundle"), content);
        WallpaperLoader loader = Run("Wood");
        Assert.Equal("Mobile/Diffuse", loader.Material.shader.name);
        Assert.Null(loader.Material.mainTexture);
        // Progress still reaches 1 when loading fails.
        Assert.Equal(1f, loader.Progress);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void UnloadDestroysTheTextureAndMaterialAndForgetsTheLoader(bool editor)
    {
        if (editor)
            WriteEditorPng();
        else
            WriteBundle("Brick");
        WallpaperLoader loader = Run("Brick");
        Material material = loader.Material;
        Texture texture = material.mainTexture;
        Assert.NotNull(texture);
        loader.Unload();
        // Destroyed objects compare equal to null under Unity's ==.
        Assert.True(texture == null && material == null && loader.Material == null);
        // Unload drops the cached loader, so the same bundle and name now give a new loader.
        Assert.NotSame(loader, WallpaperLoader.GetOrCreate(_bundle, "Brick"));
    }

    [Fact]
    public void OnlyPngIsDecodedAndAnotherFileInTheEditorFolderGivesThePlainMaterial()
    {
        // Bytes without the PNG signature decode to null.
        Assert.Null(TextureDecoder.Create(new MemoryStream(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4 })));
        WriteEditorPng();
        // Text replaces the PNG under the same file name.
        File.WriteAllText(Path.Combine(_root, "Walls", "Brick.png"), "not a png");
        WallpaperLoader loader = Run("Brick");
        Assert.Equal("Mobile/Diffuse", loader.Material.shader.name);
        Assert.Null(loader.Material.mainTexture);
        Assert.Equal(1f, loader.Progress);
    }

    [Theory]
    [InlineData(false, false, true)]  // the editor, not playing: pushes its settings
    [InlineData(true, true, true)]    // a debug player: pushes its settings
    [InlineData(true, false, false)]  // another player: destroys itself
    public void DebuggerPushesItsSettingsOrGoes(bool playing, bool debugBuild, bool kept)
    {
        Application.isPlaying = playing;
        Debug.isDebugBuild = debugBuild;
        var gameObject = new GameObject();
        // The debugger is added while the object is inactive, so its Awake runs only at
        // SetActive(true), after both fields are set.
        gameObject.SetActive(false);
        var debugger = gameObject.AddComponent<WallpaperLoaderDebugger>();
        debugger.LoadWallpaperFrom = LoadWallpaperFrom.EditorOnlyFolder;
        debugger.EditorOnlyFolder = "Walls";
        gameObject.SetActive(true);
        Assert.Equal(kept, gameObject.GetComponent<WallpaperLoaderDebugger>() != null);
        // A destroyed debugger leaves the defaults set in the constructor.
        Assert.Equal(kept ? LoadWallpaperFrom.EditorOnlyFolder : LoadWallpaperFrom.Network, WallpaperLoader.LoadWallpaperFrom);
        Assert.Equal(kept ? "Walls" : "Assets", WallpaperLoader.EditorOnlyFolder);
    }
}

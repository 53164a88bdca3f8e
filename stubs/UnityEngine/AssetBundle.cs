// Stand-in for Unity's engine (UnityEngine): asset bundles, written from the game's callers. The
// stand-in's bundle format is a zip whose entries are PNG images, one texture asset each, named
// <asset>.png.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using StbImageSharp;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly ZipArchive _archive;
        private readonly List<Object> _loaded = new List<Object>();

        private AssetBundle(ZipArchive archive)
        {
            _archive = archive;
        }

        /// <summary>
        /// Null when the data is no bundle, as Unity does.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try
            {
                return new AssetBundle(new ZipArchive(new MemoryStream(binary)));
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        /// <summary>
        /// The asset of that name as a new object of that type, or null.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            ZipArchiveEntry entry = _archive.GetEntry(name + ".png");
            return entry == null ? null : Load(entry, type);
        }

        /// <summary>
        /// The assets of that type, in the order of the bundle.
        /// </summary>
        public Object[] LoadAllAssets(Type type)
        {
            return _archive.Entries.Where(e => e.FullName.EndsWith(".png")).Select(e => Load(e, type)).Where(o => o != null).ToArray();
        }

        /// <summary>
        /// Frees the bundle; with true, also destroys the objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (var loaded in _loaded)
                    Destroy(loaded);
            }
            _loaded.Clear();
            _archive.Dispose();
            Destroy(this);
        }

        // Decodes the PNG into a texture named after the asset; rows go bottom-up as Texture2D keeps them.
        private Object Load(ZipArchiveEntry entry, Type type)
        {
            if (!type.IsAssignableFrom(typeof(Texture2D)))
                return null;
            var png = new MemoryStream();
            using (var stream = entry.Open())
                stream.CopyTo(png); // StbImageSharp seeks, which a zip entry cannot
            ImageResult image = ImageResult.FromMemory(png.ToArray(), ColorComponents.RedGreenBlueAlpha);
            int stride = image.Width * 4;
            var data = new byte[image.Data.Length];
            for (int y = 0; y < image.Height; y++)
                Array.Copy(image.Data, (image.Height - 1 - y) * stride, data, y * stride, stride);
            var texture = new Texture2D(image.Width, image.Height, TextureFormat.RGBA32, false);
            texture.name = entry.FullName.Substring(0, entry.FullName.Length - ".png".Length);
            texture.LoadRawTextureData(data);
            _loaded.Add(texture);
            return texture;
        }
    }
}

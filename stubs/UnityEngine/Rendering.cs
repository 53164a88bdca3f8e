// Stand-in for Unity's engine (UnityEngine): cameras, renderers, gizmos, textures and materials.
// Nothing is drawn: Gizmos records what it is asked to draw, and a render texture holds blank
// pixels unless the host writes into it.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public int cullingMask = -1;

        /// <summary>
        /// The camera that is rendering now, set by UnityPlayer.Render.
        /// </summary>
        public static Camera current { get; internal set; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        public Bounds bounds { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public static class Gizmos
    {
        /// <summary>
        /// What has been drawn since UnityPlayer.DrawGizmos began: the shape's name and its two
        /// vectors (a sphere's radius is the x of the second).
        /// </summary>
        public static readonly List<Tuple<string, Vector3, Vector3, Color>> Drawn = new List<Tuple<string, Vector3, Vector3, Color>>();

        public static Color color = Color.white;

        public static void DrawWireCube(Vector3 center, Vector3 size) { Drawn.Add(Tuple.Create("WireCube", center, size, color)); }
        public static void DrawCube(Vector3 center, Vector3 size) { Drawn.Add(Tuple.Create("Cube", center, size, color)); }
        public static void DrawLine(Vector3 from, Vector3 to) { Drawn.Add(Tuple.Create("Line", from, to, color)); }
        public static void DrawSphere(Vector3 center, float radius) { Drawn.Add(Tuple.Create("Sphere", center, new Vector3(radius, 0, 0), color)); }
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>
    /// Holds its pixels as raw bytes, rows bottom-up as Unity keeps them.
    /// </summary>
    public class Texture2D : Texture
    {
        private byte[] _data;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// mipChain is ignored in this stub: only the full-size level is allocated, so
        /// GetRawTextureData never includes mipmap bytes, unlike Unity, which with mipChain true
        /// also stores the smaller levels.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            _data = new byte[width * height * BytesPerPixel(textureFormat)];
        }

        public TextureFormat format { get; private set; }

        internal static int BytesPerPixel(TextureFormat format)
        {
            return format == TextureFormat.RGBA32 ? 4 : format == TextureFormat.RGB24 ? 3 : 1;
        }

        public byte[] GetRawTextureData()
        {
            return (byte[])_data.Clone();
        }

        public void LoadRawTextureData(byte[] data)
        {
            if (data.Length < _data.Length)
                throw new UnityException("LoadRawTextureData: not enough data provided (will result in overread).");
            Array.Copy(data, _data, _data.Length);
        }

        /// <summary>
        /// Copies pixels of RenderTexture.active into this texture at (destX, destY).
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture rt = RenderTexture.active;
            int bpp = BytesPerPixel(format);
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    int sx = (int)source.x + x, sy = (int)source.y + y, dx = destX + x, dy = destY + y;
                    if (sx >= rt.width || sy >= rt.height || dx >= width || dy >= height)
                        continue;
                    for (int c = 0; c < bpp; c++)
                        _data[(dy * width + dx) * bpp + c] = rt.Pixels[(sy * rt.width + sx) * 4 + c];
                }
            }
        }

        /// <summary>
        /// Both Apply overloads do nothing in this stub, unlike Unity, which uploads the changed
        /// pixels to the GPU and, with makeNoLongerReadable true, drops the CPU copy.
        /// </summary>
        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }

        public byte[] EncodeToPNG()
        {
            int bpp = BytesPerPixel(format);
            int stride = width * bpp;
            var flipped = new byte[_data.Length];
            for (int y = 0; y < height; y++)
                Array.Copy(_data, (height - 1 - y) * stride, flipped, y * stride, stride);
            var components = bpp == 4 ? ColorComponents.RedGreenBlueAlpha : bpp == 3 ? ColorComponents.RedGreenBlue : ColorComponents.Grey;
            using (var stream = new MemoryStream())
            {
                new ImageWriter().WritePng(flipped, width, height, components, stream);
                return stream.ToArray();
            }
        }
    }

    public class RenderTexture : Texture
    {
        internal readonly byte[] Pixels;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            Pixels = new byte[width * height * 4];
        }

        public static RenderTexture active { get; set; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader in this stub, unlike Unity, which returns null when no
        /// shader by that name is found.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Vector4> _vectors = new Dictionary<string, Vector4>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        public Texture mainTexture { get; set; }

        public void SetVector(string propertyName, Vector4 vector)
        {
            _vectors[propertyName] = vector;
        }

        public Vector4 GetVector(string propertyName)
        {
            Vector4 vector;
            _vectors.TryGetValue(propertyName, out vector);
            return vector;
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}

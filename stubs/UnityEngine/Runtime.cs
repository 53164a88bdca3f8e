// Stand-in for Unity's engine (UnityEngine): application settings, logging, layers, resources,
// JSON and time. The host (UnityPlayer) sets what Unity's player would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class Application
    {
        static Application()
        {
            Reset();
        }

        public static bool isEditor { get; set; }
        public static bool isPlaying { get; set; }
        public static string dataPath { get; set; }
        public static string persistentDataPath { get; set; }

        internal static void Reset()
        {
            isEditor = false;
            isPlaying = true;
            dataPath = Path.Combine(AppContext.BaseDirectory, "Data");
            persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get; set; }

        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
    }

    public struct LayerMask
    {
        internal static readonly Dictionary<string, int> Layers = new Dictionary<string, int>();

        static LayerMask()
        {
            Reset();
        }

        internal static void Reset()
        {
            Layers.Clear();
            Layers["Default"] = 0;
            Layers["TransparentFX"] = 1;
            Layers["Ignore Raycast"] = 2;
            Layers["Water"] = 4;
            Layers["UI"] = 5;
        }

        /// <summary>
        /// -1 for a layer that is not defined.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            int layer;
            return Layers.TryGetValue(layerName, out layer) ? layer : -1;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();

        /// <summary>
        /// A prefab the host registered under the path, or else a TextAsset read from
        /// &lt;Application.dataPath&gt;/Resources/&lt;path&gt;.txt; null when neither exists.
        /// </summary>
        public static Object Load(string path)
        {
            Object prefab;
            if (Prefabs.TryGetValue(path, out prefab))
                return prefab;
            // Only .txt files become text assets in this stub, unlike Unity, which also makes
            // TextAssets from other extensions such as .json or .bytes.
            string file = Path.Combine(Application.dataPath, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }

    public static class JsonUtility
    {
        private class PublicFieldsResolver : DefaultContractResolver
        {
            /// <summary>
            /// Only public instance fields are read or written in this stub, unlike Unity's
            /// JsonUtility, which also fills private fields marked with SerializeField.
            /// </summary>
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public).Cast<MemberInfo>().ToList();
            }
        }

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new PublicFieldsResolver() };

        /// <summary>
        /// Overwrites the public fields named in the JSON; the others keep their values.
        /// </summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, Settings);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public class RuntimeAnimatorController : Object
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public Type m_Type0;
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }

        public readonly string menuItem;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }
    public enum LightRenderMode { Auto, ForcePixel, ForceVertex }
}

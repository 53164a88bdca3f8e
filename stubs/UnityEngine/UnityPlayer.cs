// Stand-in for Unity's player: what the host program calls to play the engine's part. It runs
// frames (Start, Update, coroutines, and so tweens), renders a camera's view as far as scripts see
// it, draws gizmos, registers prefabs under Resources paths and defines layers.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class UnityPlayer
    {
        internal static readonly List<GameObject> GameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();

        /// <summary>
        /// A new, empty scene at time 0, with the built-in layers and default settings.
        /// </summary>
        public static void Reset()
        {
            foreach (var gameObject in GameObjects.ToArray())
                Object.Destroy(gameObject);
            GameObjects.Clear();
            Behaviours.Clear();
            Resources.Prefabs.Clear();
            Application.Reset();
            LayerMask.Reset();
            Debug.isDebugBuild = false;
            Camera.current = null;
            RenderTexture.active = null;
            Gizmos.Drawn.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
        }

        /// <summary>
        /// Plays one frame that lasts deltaTime seconds.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var behaviour in Behaviours.ToArray())
                behaviour.Tick();
        }

        /// <summary>
        /// Plays frames of frameTime seconds until the given time has passed.
        /// </summary>
        public static void Run(float seconds, float frameTime = 1f / 30)
        {
            for (float passed = 0; passed < seconds - 1e-4f; passed += frameTime)
                RunFrame(frameTime);
        }

        /// <summary>
        /// Tells the scripts of every active object with a renderer that the camera renders it.
        /// </summary>
        public static void Render(Camera camera)
        {
            Camera.current = camera;
            foreach (var gameObject in GameObjects.Where(g => g.activeInHierarchy && g.GetComponent<Renderer>() != null).ToArray())
                gameObject.SendMessage("OnWillRenderObject");
            Camera.current = null;
        }

        /// <summary>
        /// Clears Gizmos.Drawn, then lets every active behaviour draw its gizmos.
        /// </summary>
        public static void DrawGizmos()
        {
            Gizmos.Drawn.Clear();
            foreach (var behaviour in Behaviours.Where(b => b.gameObject.activeInHierarchy).ToArray())
                behaviour.Call("OnDrawGizmos");
        }

        /// <summary>
        /// Makes the tree an asset that Resources.Load finds under the path: it leaves the scene and
        /// its scripts stay asleep; Instantiate wakes the copies. Build it under an inactive root.
        /// </summary>
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            prefab.IsPrefab = true;
            prefab.SetActive(true);
            Resources.Prefabs[path] = prefab;
        }

        public static void DefineLayer(string name, int layer)
        {
            LayerMask.Layers[name] = layer;
        }
    }
}

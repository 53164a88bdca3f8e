// Stand-in for Unity's engine (UnityEngine): objects, game objects, components and transforms.
// Destroyed objects compare equal to null, as in Unity; Destroy takes effect at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private bool _destroyed;

        public virtual string name { get; set; }

        internal bool IsDestroyed { get { return _destroyed; } }

        internal virtual void OnDestroyObject()
        {
            _destroyed = true;
        }

        public static void Destroy(Object obj)
        {
            if (obj != null)
                obj.OnDestroyObject();
        }

        public static void DestroyImmediate(Object obj)
        {
            Destroy(obj);
        }

        /// <summary>
        /// Copies a GameObject (or a component's GameObject) with all its children and components;
        /// references inside the copied tree point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        /// <summary>
        /// Only a GameObject or a component can be copied here, and any other Object fails the
        /// cast, whereas Unity also instantiates assets such as materials or ScriptableObjects.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var component = original as Component;
            GameObject source = component != null ? component.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                var from = pair.Key as Component;
                if (from != null && !(from is Transform))
                    CopySerializedFields(from, (Component)pair.Value, map);
            }
            copy.ActivateTree();
            return map[original];
        }

        // Like Unity, only public fields and [SerializeField] ones are copied.
        private static void CopySerializedFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true)) || field.IsDefined(typeof(NonSerializedAttribute), true))
                        continue;
                    field.SetValue(to, CopyValue(field.GetValue(from), map));
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            var obj = value as Object;
            if (obj != null)
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            var array = value as Array;
            if (array != null)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            var list = value as IList;
            if (list != null && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                    copy.Add(CopyValue(item, map));
                return copy;
            }
            // Other reference values, such as an instance of a [Serializable] class, are shared
            // between the original and the copy here, whereas Unity serializes them, so the copy
            // gets its own instance.
            return value;
        }

        /// <summary>
        /// The components of that type on the active objects of the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return UnityPlayer.GameObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a._destroyed;
            bool bNull = ReferenceEquals(b, null) || b._destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            return other is Object && this == (Object)other;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();
        private bool _activeSelf = true;
        private Transform _transform;

        // Prefabs are assets: never in the scene, never awake.
        internal bool IsPrefab;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            _transform = new Transform();
            _transform.Attach(this);
            _components.Add(_transform);
            UnityPlayer.GameObjects.Add(this);
        }

        public int layer { get; set; }

        public string tag { get; set; }

        public Transform transform { get { return _transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return _activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (IsDestroyed || IsPrefab || !_activeSelf)
                    return false;
                return _transform.parent == null || _transform.parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
                return;
            _activeSelf = value;
            if (value)
                ActivateTree();
        }

        // Wakes the components of every active object of this tree that were not awake yet.
        internal void ActivateTree()
        {
            if (!activeInHierarchy)
                return;
            foreach (var component in _components.ToArray())
            {
                var behaviour = component as MonoBehaviour;
                if (behaviour != null)
                    behaviour.AwakeOnce();
            }
            foreach (Transform child in _transform.Children.ToArray())
                child.gameObject.ActivateTree();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// [RequireComponent] is ignored here, whereas Unity adds the required components first.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.Attach(this);
            _components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour)
                ((MonoBehaviour)component).AwakeOnce();
            return component;
        }

        internal void RemoveComponent(Component component)
        {
            _components.Remove(component);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return _components.FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>()
        {
            return _components.OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        private void CollectInChildren<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            result.AddRange(_components.OfType<T>());
            foreach (Transform child in _transform.Children)
                child.gameObject.CollectInChildren(result, includeInactive);
        }

        internal IEnumerable<Component> Components { get { return _components; } }

        /// <summary>
        /// Any tag is simply compared here, so an unknown one gives null, whereas Unity throws for
        /// a tag that is not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return UnityPlayer.GameObjects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        /// <summary>
        /// Calls the method of that name, whatever its access, on every behaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no behaviour has does nothing here, whereas Unity by default logs
            // an error for a message that has no receiver.
            foreach (var behaviour in _components.OfType<MonoBehaviour>().ToArray())
                behaviour.Call(methodName, value);
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name);
            copy.layer = layer;
            copy.tag = tag;
            copy._activeSelf = _activeSelf;
            copy.IsPrefab = true; // asleep until the whole tree is copied
            map[this] = copy;
            map[_transform] = copy._transform;
            copy._transform.CopyLocal(_transform);
            copy._transform.SetParentLocal(parent);
            foreach (var component in _components.Where(c => !(c is Transform)))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType());
                clone.Attach(copy);
                copy._components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in _transform.Children)
                child.gameObject.CloneTree(copy._transform, map);
            copy.IsPrefab = false;
            return copy;
        }

        internal override void OnDestroyObject()
        {
            if (IsDestroyed)
                return;
            foreach (Transform child in _transform.Children.ToArray())
                child.gameObject.OnDestroyObject();
            foreach (var component in _components.ToArray())
                component.OnDestroyObject();
            _transform.SetParentLocal(null);
            base.OnDestroyObject();
            UnityPlayer.GameObjects.Remove(this);
        }
    }

    public class Component : Object
    {
        private GameObject _gameObject;

        internal void Attach(GameObject owner)
        {
            _gameObject = owner;
        }

        public GameObject gameObject { get { return _gameObject; } }

        public Transform transform { get { return _gameObject.transform; } }

        public override string name
        {
            get { return _gameObject.name; }
            set { _gameObject.name = value; }
        }

        public string tag
        {
            get { return _gameObject.tag; }
            set { _gameObject.tag = value; }
        }

        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName, object value = null) { _gameObject.SendMessage(methodName, value); }

        internal override void OnDestroyObject()
        {
            if (this is Transform && !_gameObject.IsDestroyed)
                return; // a transform goes only with its game object
            base.OnDestroyObject();
            _gameObject.RemoveComponent(this);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so changing it runs no callback, unlike Unity's enabled
        /// property, which calls OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    /// <summary>
    /// Awake runs when the object is first active, Start before its first Update, then Update every
    /// frame that UnityPlayer.RunFrame plays; coroutines resume after Update.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<string, MethodInfo> Methods = new Dictionary<string, MethodInfo>();

        private readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private bool _awake;
        private bool _started;

        /// <summary>
        /// Only Awake is sent, and no OnEnable or OnDisable is ever called in this stub, whereas
        /// Unity sends OnEnable right after Awake and OnDisable on deactivation or before
        /// OnDestroy.
        /// </summary>
        internal void AwakeOnce()
        {
            if (_awake)
                return;
            _awake = true;
            UnityPlayer.Behaviours.Add(this);
            Call("Awake");
        }

        /// <summary>
        /// A disabled behaviour or an inactive object only pauses its coroutines here, and they
        /// resume later, whereas in Unity disabling a behaviour leaves its coroutines running and
        /// deactivating the object stops them for good.
        /// </summary>
        internal void Tick()
        {
            if (IsDestroyed || !enabled || !gameObject.activeInHierarchy)
                return;
            if (!_started)
            {
                _started = true;
                Call("Start");
            }
            if (IsDestroyed)
                return;
            Call("Update");
            foreach (var coroutine in _coroutines.ToArray())
            {
                if (IsDestroyed)
                    return;
                if (!coroutine.MoveNext())
                    _coroutines.Remove(coroutine);
            }
        }

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method;
            string key = GetType().FullName + "." + methodName;
            if (!Methods.TryGetValue(key, out method))
            {
                for (Type type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                Methods[key] = method;
            }
            if (method == null)
                return;
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value ?? Type.Missing });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>
        /// Runs the routine up to its first yield now, and the rest in later frames.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The routine starts even on an inactive object here, whereas Unity refuses to start a
            // coroutine on an inactive game object and logs an error.
            var coroutine = new Coroutine(routine);
            if (coroutine.MoveNext())
                _coroutines.Add(coroutine);
            return coroutine;
        }

        internal override void OnDestroyObject()
        {
            if (IsDestroyed)
                return;
            if (_awake)
                Call("OnDestroy");
            base.OnDestroyObject();
            UnityPlayer.Behaviours.Remove(this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> _children = new List<Transform>();
        private Transform _parent;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; }
        public Vector3 localScale { get; set; }

        public Transform()
        {
            localRotation = Quaternion.identity;
            localScale = Vector3.one;
        }

        internal List<Transform> Children { get { return _children; } }

        public Transform GetChild(int index) { return _children[index]; }

        public IEnumerator GetEnumerator() { return _children.ToList().GetEnumerator(); }

        /// <summary>
        /// Setting the parent keeps the world position, rotation and scale, as Unity does.
        /// </summary>
        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                Vector3 worldScale = lossyScale;
                SetParentLocal(value);
                Quaternion parentRotation = value == null ? Quaternion.identity : value.rotation;
                Vector3 parentScale = value == null ? Vector3.one : value.lossyScale;
                Vector3 parentPosition = value == null ? Vector3.zero : value.position;
                localRotation = Quaternion.Inverse(parentRotation) * worldRotation;
                localScale = Divide(worldScale, parentScale);
                localPosition = Divide(Quaternion.Inverse(parentRotation) * (worldPosition - parentPosition), parentScale);
            }
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (worldPositionStays)
                this.parent = parent;
            else
                SetParentLocal(parent);
        }

        internal void SetParentLocal(Transform value)
        {
            if (_parent != null)
                _parent._children.Remove(this);
            _parent = value;
            if (value != null)
                value._children.Add(this);
        }

        internal void CopyLocal(Transform other)
        {
            localPosition = other.localPosition;
            localRotation = other.localRotation;
            localScale = other.localScale;
        }

        private static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        public Vector3 lossyScale
        {
            get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, localPosition); }
            set { localPosition = _parent == null ? value : Divide(Quaternion.Inverse(_parent.rotation) * (value - _parent.position), _parent.lossyScale); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>
        /// Finds a child by name; "a/b" walks down the hierarchy.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                current = current._children.FirstOrDefault(c => c.name == part);
                if (current == null)
                    return null;
            }
            return current;
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.magnitude > 1e-5f)
                rotation = Quaternion.LookRotation(direction, Vector3.up);
        }
    }

    public class Coroutine
    {
        private readonly Stack<IEnumerator> _routines = new Stack<IEnumerator>();
        private float _resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            _routines.Push(routine);
        }

        // Advances to the next yield that waits; false once the routine has ended.
        internal bool MoveNext()
        {
            if (Time.time < _resumeAt)
                return true;
            while (_routines.Count > 0)
            {
                IEnumerator top = _routines.Peek();
                if (!top.MoveNext())
                {
                    _routines.Pop();
                    continue;
                }
                // A yielded Coroutine, such as one returned by StartCoroutine, is not waited on
                // here and the routine simply resumes next frame, whereas Unity waits until that
                // coroutine has finished.
                var wait = top.Current as WaitForSeconds;
                if (wait != null)
                    _resumeAt = Time.time + wait.Seconds;
                else if (top.Current is IEnumerator)
                {
                    _routines.Push((IEnumerator)top.Current);
                    continue;
                }
                return true;
            }
            return false;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }
}

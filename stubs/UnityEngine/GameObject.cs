// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// GameObject: components, activation, tags, layers, lookup by name and tag, messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        // Every GameObject that exists (scene objects, DontDestroyOnLoad ones and prefab templates).
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsTemplate;          // a loaded prefab: kept out of the scene, never awakened
        internal bool m_WasActive;           // last activeInHierarchy the life cycle saw
        Transform m_Transform;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            s_All.Add(this);
            m_Transform = (Transform)Attach(typeof(Transform));
            m_WasActive = activeInHierarchy;
            if (components != null) foreach (var t in components) AddComponent(t);
        }

        public GameObject gameObject => this;
        public Transform transform => m_Transform;
        /// <summary>
        /// Any integer is kept as the layer here, while Unity only accepts layers 0 to 31 and logs
        /// an error for any other value.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, and null is stored as "Untagged", while Unity
        /// throws for a tag that is not defined in its tag manager.
        /// </summary>
        public string tag { get => m_Tag; set => m_Tag = value ?? "Untagged"; }
        public bool CompareTag(string t) => m_Tag == t;
        public bool activeSelf => m_ActiveSelf;
        public bool active { get => activeInHierarchy; set => SetActive(value); }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                {
                    var g = t.m_GameObject;
                    if (!g.m_ActiveSelf || g.m_IsTemplate || g.m_Destroyed) return false;
                }
                return true;
            }
        }

        // active in the tree, counting a prefab template as active (for lookups inside a loaded prefab)
        internal bool ActiveInTree
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf || t.m_GameObject.m_Destroyed) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            EngineLoop.UpdateActivation(this);
        }

        // ---- components ----
        internal Component Attach(Type type)
        {
            Component.s_Pending = this;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            finally { Component.s_Pending = null; }
            c.m_GameObject = this;
            m_Components.Add(c);
            return c;
        }

        public Component AddComponent(Type type)
        {
            if (type == null) return null;
            if (m_Destroyed) throw new InvalidOperationException("AddComponent on a destroyed GameObject");
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: " + type + " is not a component type");
                return null;
            }
            if (type == typeof(Transform)) return m_Transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null && !req.IsAbstract) AddComponent(req);
            var c = Attach(type);
            EngineLoop.OnComponentAdded(c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(string className)
        {
            var t = TypeFinder.Find(className);
            if (t == null) { Debug.LogError("AddComponent: no component type named '" + className + "'"); return null; }
            return AddComponent(t);
        }

        internal IEnumerable<Component> Live => m_Components.Where(c => !c.m_Destroyed);

        public Component GetComponent(Type type) => type == null ? null : Live.FirstOrDefault(c => type.IsInstanceOfType(c));
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(string type) { var t = TypeFinder.Find(type); return t == null ? null : GetComponent(t); }
        public Component[] GetComponents(Type type) => Live.Where(c => type.IsInstanceOfType(c)).ToArray();
        public T[] GetComponents<T>() => Live.OfType<T>().ToArray();
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(Live.OfType<T>()); }

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive)
            => Descend(includeInactive).SelectMany(g => g.Live).FirstOrDefault(c => type.IsInstanceOfType(c));
        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component[] GetComponentsInChildren(Type type) => GetComponentsInChildren(type, false);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
            => Descend(includeInactive).SelectMany(g => g.Live).Where(c => type.IsInstanceOfType(c)).ToArray();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Descend(includeInactive).SelectMany(g => g.Live).OfType<T>().ToArray();
        public void GetComponentsInChildren<T>(List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(false)); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.ActiveInTree && t != m_Transform) continue;
                var c = t.m_GameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

        // this object and its descendants, depth first; inactive ones only when asked (the root always counts)
        IEnumerable<GameObject> Descend(bool includeInactive)
        {
            if (!includeInactive && !ActiveInTree) yield break;
            var stack = new Stack<GameObject>();
            stack.Push(this);
            while (stack.Count > 0)
            {
                var g = stack.Pop();
                yield return g;
                var ch = g.m_Transform.m_Children;
                for (int i = ch.Count - 1; i >= 0; i--)
                {
                    var cg = ch[i].m_GameObject;
                    if (includeInactive || cg.m_ActiveSelf) stack.Push(cg);
                }
            }
        }

        // ---- messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, object value) => SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent) any |= Messages.Send(t.m_GameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool any = false;
            foreach (var g in Descend(false).ToArray()) any |= Messages.Send(g, methodName, parameter);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        // Unity 4 shortcuts
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Camera camera => GetComponent<Camera>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

        // ---- lookup ----
        internal static IEnumerable<GameObject> SceneObjects => s_All.Where(g => !g.m_Destroyed && !g.IsInTemplate);
        internal bool IsInTemplate
        {
            get { for (Transform t = m_Transform; t != null; t = t.m_Parent) if (t.m_GameObject.m_IsTemplate) return true; return false; }
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                bool rooted = name.StartsWith("/");
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? null : path.Substring(slash + 1);
                foreach (var g in SceneObjects.ToArray())
                {
                    if (!g.activeInHierarchy || g.name != first) continue;
                    if (rooted && g.m_Transform.m_Parent != null) continue;
                    var t = rest == null ? g.m_Transform : g.m_Transform.Find(rest);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return SceneObjects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        /// <summary>
        /// A tag that no object carries gives null here, whether or not it is defined, while Unity
        /// throws for a tag that is not defined in its tag manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => SceneObjects.FirstOrDefault(g => g.m_Tag == tag && g.activeInHierarchy);
    }
}

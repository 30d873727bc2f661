// Stand-in for UnityEngine's GameObject (Unity is not here): a named, tagged holder of components with active state.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private readonly Transform m_transform;
        internal bool m_activeSelf = true;
        private string m_tag = "Untagged";

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0)
        {
            foreach (Type t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        internal GameObject(string name, bool rectTransform)
        {
            this.name = name;
            m_transform = (Transform)Attach(rectTransform ? typeof(RectTransform) : typeof(Transform));
            EngineLoop.objects.Add(this);
            EngineLoop.roots.Add(m_transform);
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any int is kept as the layer here, unlike Unity, which rejects a layer outside 0 to 31
        /// with a logged error.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, with null turned into "Untagged", unlike Unity,
        /// which throws when the tag is not defined in the project's tag list.
        /// </summary>
        public string tag { get => m_tag; set => m_tag = value ?? "Untagged"; }
        public bool CompareTag(string tag) => m_tag == tag;

        public bool activeSelf => m_activeSelf;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t is not null; t = t.m_parent)
                    if (!t.gameObject.m_activeSelf) return false;
                return true;
            }
        }

        /// <summary>Activating runs pending Awake then OnEnable over the hierarchy; deactivating runs OnDisable.</summary>
        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            bool wasActive = activeInHierarchy;
            m_activeSelf = value;
            bool nowActive = activeInHierarchy;
            if (nowActive && !wasActive) Lifecycle.Activate(this);
            else if (wasActive && !nowActive) Lifecycle.Deactivate(this);
        }

        // ---- Components

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the component; Awake and OnEnable run at once if active.</summary>
        public Component AddComponent(Type componentType)
        {
            Component c = Attach(componentType);
            if (activeInHierarchy) Lifecycle.Wake(c);
            return c;
        }

        /// <summary>Creates and attaches a component without any engine message.</summary>
        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (c is T t) return t;
            return default;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }

        /// <summary>Depth-first over this object and its children; inactive objects only when asked.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var objects = new List<GameObject>();
            m_transform.CollectHierarchy(objects);
            var list = new List<T>();
            foreach (GameObject go in objects)
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                foreach (Component c in go.m_components)
                    if (c is T t) list.Add(t);
            }
            return list.ToArray();
        }

        /// <summary>Calls the named method (any access, 0 or 1 parameter) on every component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in m_components.ToArray())
            {
                MethodInfo m = Messages.FindWithArgument(c.GetType(), methodName);
                if (m == null) continue;
                received = true;
                Messages.Invoke(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}

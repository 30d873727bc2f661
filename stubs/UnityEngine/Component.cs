// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (Unity is not here): parts of a GameObject, scripts and coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        // Engine bookkeeping (never copied by Instantiate).
        internal GameObject m_gameObject;
        internal bool m_awoken;       // Awake has run
        internal bool m_enabledLive;  // OnEnable has run and OnDisable has not run since
        internal bool m_started;      // Start has run (or was due)

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject.transform;
        public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
        public bool CompareTag(string tag) => m_gameObject.CompareTag(tag);

        internal override string GetName() => m_gameObject is null ? base.GetName() : m_gameObject.name;

        internal override void SetName(string value)
        {
            if (m_gameObject is null) base.SetName(value);
            else m_gameObject.name = value;
        }

        /// <summary>Whether the component wants OnEnable (Behaviour: its enabled flag).</summary>
        internal virtual bool EnabledFlag => true;

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        /// <summary>Toggling calls OnEnable / OnDisable when the object is active in the hierarchy.</summary>
        public bool enabled
        {
            get => m_enabled;
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_destroyed || m_gameObject is null) return;
                if (value && m_awoken && m_gameObject.activeInHierarchy) Lifecycle.Wake(this);
                else if (!value) Lifecycle.Sleep(this);
            }
        }

        public bool isActiveAndEnabled => m_enabled && !m_destroyed && m_gameObject is not null && m_gameObject.activeInHierarchy;

        internal override bool EnabledFlag => m_enabled;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once to its first yield; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            if (m_destroyed || !m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(c);
            c.Advance();
            return c;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in EngineLoop.coroutines)
                if (c.m_owner == this) c.m_done = true;
        }
    }
}

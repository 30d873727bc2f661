// Stand-in for Unity's player loop (Unity is not here): EngineLoop is this stand-in's own host API; Lifecycle and Messages drive the engine messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's frame loop (not a Unity type). Each frame: frameCount and time advance, pending Start,
    /// FixedUpdate, Rigidbody integration, Update, coroutines, LateUpdate, then the destroys that are due.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();   // live, in creation order
        internal static readonly List<Transform> roots = new List<Transform>();       // root objects, in sibling order
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> pendingDestroys = new List<Object>();

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Steps until the condition holds (checked before each frame); returns whether it held.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 1000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Frame();
            }
            return condition();
        }

        /// <summary>Drops every object without messages and clears all engine state.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.m_components) c.m_destroyed = true;
                go.m_destroyed = true;
            }
            objects.Clear();
            roots.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            Time.Reset();
            Camera.s_main = null;
        }

        internal static void QueueDestroy(Object obj) => pendingDestroys.Add(obj);

        private static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;

            var live = new List<Component>();
            foreach (GameObject go in objects) live.AddRange(go.m_components);
            Component[] snapshot = live.ToArray();

            foreach (Component c in snapshot)
            {
                if (!Runnable(c) || c.m_started) continue;
                c.m_started = true;
                Messages.Send(c, "Start");
            }
            Broadcast(snapshot, "FixedUpdate");
            foreach (Component c in snapshot)
                if (c is Rigidbody body && !body.m_destroyed && body.gameObject.activeInHierarchy)
                    body.Integrate(Time.deltaTime);
            Broadcast(snapshot, "Update");
            RunCoroutines();
            Broadcast(snapshot, "LateUpdate");
            RunDestroys();
        }

        private static bool Runnable(Component c) => !c.m_destroyed && c.m_enabledLive;

        private static void Broadcast(Component[] snapshot, string message)
        {
            foreach (Component c in snapshot)
                if (c.m_started && Runnable(c)) Messages.Send(c, message);
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.Ready()) c.Advance();
            coroutines.RemoveAll(c => c.m_done);
        }

        private static void RunDestroys()
        {
            // Destroys queued by OnDestroy/OnDisable during this pass are handled in the same pass.
            for (int guard = 0; guard < 100 && pendingDestroys.Count > 0; guard++)
            {
                Object[] due = pendingDestroys.ToArray();
                pendingDestroys.Clear();
                foreach (Object o in due) Object.DestroyNow(o);
            }
        }
    }

    /// <summary>Awake / OnEnable / OnDisable / OnDestroy bookkeeping shared by GameObject, Behaviour, Instantiate and Destroy.</summary>
    internal static class Lifecycle
    {
        /// <summary>Pending Awake, then OnEnable if the component is enabled, for an object active in the hierarchy.</summary>
        internal static void Wake(Component c)
        {
            if (c.m_destroyed || !c.m_gameObject.activeInHierarchy) return;
            if (!c.m_awoken)
            {
                c.m_awoken = true;
                Messages.Send(c, "Awake");
            }
            if (!c.m_destroyed && !c.m_enabledLive && c.EnabledFlag && c.m_gameObject.activeInHierarchy)
            {
                c.m_enabledLive = true;
                Messages.Send(c, "OnEnable");
            }
        }

        internal static void Sleep(Component c)
        {
            if (!c.m_enabledLive) return;
            c.m_enabledLive = false;
            Messages.Send(c, "OnDisable");
        }

        /// <summary>OnDestroy (only for components that were awoken) and the end of their coroutines.</summary>
        internal static void Finish(Component c)
        {
            if (c is MonoBehaviour mb) mb.StopAllCoroutines();
            if (c.m_awoken && !c.m_destroyed) Messages.Send(c, "OnDestroy");
        }

        /// <summary>Depth-first over the hierarchy: each component's pending Awake then OnEnable.</summary>
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                Wake(c);
            }
            foreach (Transform child in go.transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf && go.activeInHierarchy) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                Sleep(c);
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
            }
            foreach (Transform child in go.transform.m_children.ToArray()) Deactivate(child.gameObject);
        }
    }

    /// <summary>Finds engine messages by name (any access, most derived declaration first) and calls them, logging exceptions like Unity.</summary>
    internal static class Messages
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out MethodInfo found)) return found;
                found = Lookup(type, name, 0);
                cache[(type, name)] = found;
                return found;
            }
        }

        /// <summary>A method with 0 or 1 parameter (for SendMessage).</summary>
        internal static MethodInfo FindWithArgument(Type type, string name) => Lookup(type, name, 1);

        private static MethodInfo Lookup(Type type, string name, int maxParameters)
        {
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Declared))
                    if (m.Name == name && !m.IsAbstract && !m.ContainsGenericParameters && m.GetParameters().Length <= maxParameters)
                        return m;
            return null;
        }

        internal static object Send(Object target, string name)
        {
            MethodInfo m = Find(target.GetType(), name);
            return m == null ? null : Invoke(target, m, null);
        }

        internal static object Invoke(Object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target);
                return null;
            }
        }
    }
}

// Stand-in for UnityEngine's Object (Unity is not here): names, ids, Unity-style null checks, Instantiate, Destroy and Find.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int s_nextId;
        private int m_id = --s_nextId;
        private string m_name = "";
        internal bool m_destroyed;

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => m_name;
        internal virtual void SetName(string value) => m_name = value;

        // ---- Unity's null: a destroyed object compares equal to null.

        private static bool IsNull(Object o) => o is null || o.m_destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && m_destroyed;
        public override int GetHashCode() => m_id;
        public override string ToString() => IsNull(this) ? "null" : name + " (" + GetType().FullName + ")";

        // ---- Instantiate

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, true, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Cloner.Clone(original, null, true, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
            => (T)Cloner.Clone(original, parent, true, position, rotation);

        // ---- Destroy

        /// <summary>Destroys the object at the end of the current frame (or of the next one, if called between frames).</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) EngineLoop.QueueDestroy(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (IsNull(obj)) return;
            switch (obj)
            {
                case GameObject go:
                    var all = new List<GameObject>();
                    go.transform.CollectHierarchy(all);
                    foreach (GameObject g in all)
                        foreach (Component c in g.m_components.ToArray()) Lifecycle.Sleep(c);
                    foreach (GameObject g in all)
                        foreach (Component c in g.m_components.ToArray()) Lifecycle.Finish(c);
                    go.transform.SetParentRaw(null);
                    EngineLoop.roots.Remove(go.transform);
                    foreach (GameObject g in all)
                    {
                        foreach (Component c in g.m_components) c.m_destroyed = true;
                        g.m_destroyed = true;
                        EngineLoop.objects.Remove(g);
                    }
                    break;
                case Transform t:
                    Debug.LogError("Can't destroy Transform component of '" + t.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                    break;
                case Component comp:
                    Lifecycle.Sleep(comp);
                    Lifecycle.Finish(comp);
                    comp.m_gameObject.m_components.Remove(comp);
                    comp.m_destroyed = true;
                    break;
                default:
                    if (obj is ScriptableObject)
                    {
                        Messages.Send(obj, "OnDisable");
                        Messages.Send(obj, "OnDestroy");
                    }
                    obj.m_destroyed = true;
                    break;
            }
        }

        // ---- Find

        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            var result = new List<T>();
            foreach (GameObject go in EngineLoop.objects)
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (go is T self) result.Add(self);
                foreach (Component c in go.m_components)
                    if (c is T t) result.Add(t);
            }
            return result.ToArray();
        }
    }
}

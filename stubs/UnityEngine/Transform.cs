// Stand-in for UnityEngine's Transform and RectTransform (Unity is not here): the hierarchy and local/world TRS math.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;

        // ---- Hierarchy

        public Transform parent => m_parent;
        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, m_parent)) return;
            for (Transform t = parent; t is not null; t = t.m_parent)
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("Cannot make '" + name + "' a child of itself or of its own children.");
                    return;
                }
            Vector3 worldPos = position, worldScale = lossyScale;
            Quaternion worldRot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            SetParentRaw(parent);
            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                m_localScale = parent is null ? worldScale : Divide(worldScale, parent.lossyScale);
            }
            bool nowActive = gameObject.activeInHierarchy;
            if (nowActive && !wasActive) Lifecycle.Activate(gameObject);
            else if (wasActive && !nowActive) Lifecycle.Deactivate(gameObject);
        }

        /// <summary>Moves this transform to the end of the new parent's children (or of the root objects); no math, no messages.</summary>
        internal void SetParentRaw(Transform parent)
        {
            Siblings.Remove(this);
            m_parent = parent;
            if (!m_destroyed) Siblings.Add(this);
        }

        private List<Transform> Siblings => m_parent is null ? EngineLoop.roots : m_parent.m_children;

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_parent is not null) t = t.m_parent;
                return t;
            }
        }

        /// <summary>Position among the parent's children, or among the root objects for a root.</summary>
        public int GetSiblingIndex() => Siblings.IndexOf(this);

        /// <summary>A direct child by name, or a path of names separated by '/'.</summary>
        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.m_children)
                    if (child.name == part) { next = child; break; }
                if (next is null) return null;
                current = next;
            }
            return current;
        }

        internal void CollectHierarchy(List<GameObject> into)
        {
            into.Add(gameObject);
            foreach (Transform child in m_children) child.CollectHierarchy(into);
        }

        // ---- Local and world values

        public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
        public Quaternion localRotation { get => m_localRotation; set => m_localRotation = Quaternion.Normalize(value); }
        public Vector3 localScale { get => m_localScale; set => m_localScale = value; }

        public Vector3 position
        {
            get => m_parent is null ? m_localPosition : m_parent.TransformPoint(m_localPosition);
            set => m_localPosition = m_parent is null ? value : m_parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => m_parent is null ? m_localRotation : m_parent.rotation * m_localRotation;
            set => localRotation = m_parent is null ? value : Quaternion.Inverse(m_parent.rotation) * value;
        }

        public Vector3 lossyScale => m_parent is null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);

        public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = m_localRotation * Vector3.Scale(m_localScale, p) + m_localPosition;
            return m_parent is null ? inParent : m_parent.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = m_parent is null ? p : m_parent.InverseTransformPoint(p);
            return Divide(Quaternion.Inverse(m_localRotation) * (inParent - m_localPosition), m_localScale);
        }

        private static Vector3 Divide(Vector3 v, Vector3 s)
            => new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);
    }

    public sealed class RectTransform : Transform { }
}

// Stand-in for UnityEngine's Bounds and Plane (Unity is not here): plain geometric value types.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Bounds
    {
        private Vector3 m_center, m_extents;

        public Bounds(Vector3 center, Vector3 size) { m_center = center; m_extents = size * 0.5f; }

        public Vector3 extents => m_extents;
        public Vector3 min => m_center - m_extents;
        public Vector3 max => m_center + m_extents;

        /// <summary>Squared distance from the point to the box (0 inside).</summary>
        public float SqrDistance(Vector3 p) => (Vector3.Min(Vector3.Max(p, min), max) - p).sqrMagnitude;

        public override string ToString() => "Center: " + m_center + ", Extents: " + m_extents;
    }

    public struct Plane { }
}

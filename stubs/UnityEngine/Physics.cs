// Stand-in for UnityEngine's Rigidbody, Collider family and Physics (Unity is not here): velocity integration and sphere overlap tests only.
using System;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1 }

    /// <summary>A body whose position follows its velocity each frame (no gravity, no collisions).</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        internal void Integrate(float dt) => transform.position += velocity * dt;
    }

    /// <summary>A box of `size` (the stand-in's own field, scaled by lossyScale) around the transform's position.</summary>
    public class Collider : Component
    {
        /// <summary>The stand-in's own: the local size of the collider's bounds.</summary>
        public Vector3 size = Vector3.one;

        public bool isTrigger { get; set; }

        public Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(size, transform.lossyScale);
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class BoxCollider : Collider { }

    public class MeshCollider : Collider { }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        /// <summary>True if an active collider on a layer in the mask has bounds within radius of the position.</summary>
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore) continue;
                if (c.bounds.SqrDistance(position) <= radius * radius) return true;
            }
            return false;
        }
    }
}

// Stand-in for UnityEngine's Camera, Mesh, MeshFilter, Renderers, Material, Shader, Sprite and Canvas (Unity is not here): data holders, nothing is drawn.
using System;

namespace UnityEngine
{
    /// <summary>A pinhole camera looking along its transform's forward onto Screen.width x Screen.height.</summary>
    public class Camera : Behaviour
    {
        internal static Camera s_main;

        /// <summary>The first active, enabled camera tagged "MainCamera" (cached while it stays so).</summary>
        public static Camera main
        {
            get
            {
                if (s_main is not null && s_main.isActiveAndEnabled && s_main.CompareTag("MainCamera")) return s_main;
                s_main = null;
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                    if (c.enabled && c.CompareTag("MainCamera")) return s_main = c;
                return null;
            }
        }

        public float fieldOfView { get; set; } = 60f;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>Pixels per unit at depth 1: half the screen height over tan(fov / 2).</summary>
        private float Focal => pixelHeight * 0.5f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        /// <summary>Screen pixels (origin bottom-left) and z = depth along the camera's forward.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            if (Math.Abs(p.z) < 1e-6f) return new Vector3(pixelWidth * 0.5f, pixelHeight * 0.5f, p.z);
            return new Vector3(pixelWidth * 0.5f + Focal * p.x / p.z, pixelHeight * 0.5f + Focal * p.y / p.z, p.z);
        }
    }

    public class Canvas : Behaviour { }

    public class Mesh : Object { }

    public class MeshFilter : Component { }

    /// <summary>Holds a material. Like Unity, reading `material` gives this renderer its own copy (once), while `sharedMaterial` is the assigned one.</summary>
    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }

        public Material material
        {
            get
            {
                Material m = sharedMaterial;
                if (m is null || ReferenceEquals(m.m_owner, this)) return m;
                return sharedMaterial = new Material(m) { m_owner = this };
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        internal Renderer m_owner;  // the renderer this copy was made for by Renderer.material

        public Material(Shader shader) { }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
        }

        public Color color { get; set; } = Color.white;
    }

    public class Sprite : Object { }
}

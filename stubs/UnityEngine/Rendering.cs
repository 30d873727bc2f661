// Stand-in for UnityEngine's Camera, Mesh, MeshFilter, Renderers, Material, Shader, Texture, Sprite and Canvas (Unity is not here): data holders, nothing is drawn.
using System;
using System.Collections.Generic;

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
        public float nearClipPlane { get; set; } = 0.3f;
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

        /// <summary>The world point at depth position.z behind the given screen pixel.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float z = position.z;
            var p = new Vector3((position.x - pixelWidth * 0.5f) * z / Focal, (position.y - pixelHeight * 0.5f) * z / Focal, z);
            return transform.position + transform.rotation * p;
        }
    }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
    }

    public class Mesh : Object
    {
        private Vector3[] m_vertices = new Vector3[0];
        private Vector3[] m_normals = new Vector3[0];
        private Vector2[] m_uv = new Vector2[0];
        private Color[] m_colors = new Color[0];
        private int[] m_triangles = new int[0];

        public Bounds bounds { get; set; }
        public int vertexCount => m_vertices.Length;

        // Like Unity, the getters hand out copies.
        public Vector3[] vertices { get => (Vector3[])m_vertices.Clone(); set => m_vertices = (Vector3[])value.Clone(); }
        public Vector3[] normals { get => (Vector3[])m_normals.Clone(); set => m_normals = (Vector3[])value.Clone(); }
        public Vector2[] uv { get => (Vector2[])m_uv.Clone(); set => m_uv = (Vector2[])value.Clone(); }
        public Color[] colors { get => (Color[])m_colors.Clone(); set => m_colors = (Color[])value.Clone(); }
        public int[] triangles { get => (int[])m_triangles.Clone(); set => m_triangles = (int[])value.Clone(); }

        public void SetVertices(List<Vector3> inVertices) => m_vertices = inVertices.ToArray();
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) m_uv = uvs.ToArray(); }
        public void SetColors(List<Color> inColors) => m_colors = inColors.ToArray();
        public void SetTriangles(List<int> inTriangles, int submesh) => m_triangles = inTriangles.ToArray();
        public void SetTriangles(int[] inTriangles, int submesh) => m_triangles = (int[])inTriangles.Clone();

        public void Clear()
        {
            m_vertices = new Vector3[0];
            m_normals = new Vector3[0];
            m_uv = new Vector2[0];
            m_colors = new Color[0];
            m_triangles = new int[0];
        }

        /// <summary>Per-vertex normals: the normalized sum of the (area-weighted) normals of the triangles using the vertex.</summary>
        public void RecalculateNormals()
        {
            var sum = new Vector3[m_vertices.Length];
            for (int i = 0; i + 2 < m_triangles.Length; i += 3)
            {
                int a = m_triangles[i], b = m_triangles[i + 1], c = m_triangles[i + 2];
                Vector3 n = Vector3.Cross(m_vertices[b] - m_vertices[a], m_vertices[c] - m_vertices[a]);
                sum[a] += n;
                sum[b] += n;
                sum[c] += n;
            }
            for (int i = 0; i < sum.Length; i++) sum[i] = sum[i].normalized;
            m_normals = sum;
        }

        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            var b = new Bounds(m_vertices[0], Vector3.zero);
            foreach (Vector3 v in m_vertices) b.Encapsulate(v);
            bounds = b;
        }
    }

    public class MeshFilter : Component
    {
        /// <summary>In this stand-in mesh and sharedMesh are the same mesh.</summary>
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
    }

    /// <summary>
    /// Holds materials. Like Unity, reading `material`/`materials` gives this renderer its own copies
    /// (once), while `sharedMaterial`/`sharedMaterials` are the assigned ones.
    /// </summary>
    public class Renderer : Component
    {
        private Material[] m_materials = new Material[0];

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get => m_materials.Length > 0 ? m_materials[0] : null;
            set
            {
                if (m_materials.Length == 0) m_materials = new Material[1];
                m_materials[0] = value;
            }
        }

        public Material[] sharedMaterials { get => (Material[])m_materials.Clone(); set => m_materials = (Material[])value.Clone(); }

        public Material material
        {
            get
            {
                if (m_materials.Length == 0) return null;
                return m_materials[0] = Own(m_materials[0]);
            }
            set => sharedMaterial = value;
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_materials.Length; i++) m_materials[i] = Own(m_materials[i]);
                return (Material[])m_materials.Clone();
            }
            set => sharedMaterials = value;
        }

        private Material Own(Material m)
        {
            if (m is null || ReferenceEquals(m.m_owner, this)) return m;
            return new Material(m) { m_owner = this };
        }

        /// <summary>World bounds of the mesh (MeshFilter or SkinnedMeshRenderer), scaled by lossyScale; empty at the position otherwise.</summary>
        public Bounds bounds
        {
            get
            {
                Mesh mesh = this is SkinnedMeshRenderer skinned ? skinned.sharedMesh : GetComponent<MeshFilter>()?.sharedMesh;
                if (mesh is null) return new Bounds(transform.position, Vector3.zero);
                Vector3 s = Vector3.Scale(mesh.bounds.size, transform.lossyScale);
                return new Bounds(transform.TransformPoint(mesh.bounds.center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        internal Renderer m_owner;  // the renderer this copy was made for by Renderer.material
        private readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();

        public Material(Shader shader)
        {
            this.shader = shader;
            m_colors["_Color"] = Color.white;
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            mainTexture = source.mainTexture;
            m_colors = new Dictionary<string, Color>(source.m_colors);
            m_floats = new Dictionary<string, float>(source.m_floats);
        }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

        public void SetColor(string name, Color value) => m_colors[name] = value;
        public Color GetColor(string name) => m_colors.TryGetValue(name, out Color c) ? c : Color.clear;
        public void SetFloat(string name, float value) => m_floats[name] = value;
        public float GetFloat(string name) => m_floats.TryGetValue(name, out float f) ? f : 0f;

        internal override Object ShallowCopy() => new Material(this);
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        /// <summary>The stand-in's own constructor, for the host.</summary>
        public Sprite() { }
        public Sprite(string name) { this.name = name; }
    }
}

// Stand-in for the cloning behind UnityEngine's Object.Instantiate (Unity is not here): copies a hierarchy and its serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Clones a GameObject hierarchy: new objects (same tag, layer, activeSelf, local TRS), each component
    /// re-created and its fields copied by Unity's serialization rule (public or [SerializeField],
    /// not static/readonly/[NonSerialized], of a serializable type; types of this stand-in assembly copy
    /// all their own fields). References to objects inside the hierarchy are remapped to their clones,
    /// also inside arrays, List&lt;T&gt;
    /// and [Serializable] classes (which are copied, not shared). Awake/OnEnable run once the whole clone exists.
    /// </summary>
    internal static class Cloner
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Assembly Engine = typeof(Object).Assembly;
        private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map, 0);

            Transform rt = root.transform, st = source.transform;
            rt.SetParentRaw(parent);
            if (position.HasValue)
            {
                rt.position = position.Value;
                rt.rotation = rotation.Value;
            }
            else if (parent is null || worldPositionStays)
            {
                rt.position = st.position;
                rt.rotation = st.rotation;
            }
            if (root.activeInHierarchy) Lifecycle.Activate(root);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            Transform st = source.transform;
            var clone = new GameObject(source.name, st is RectTransform);
            clone.tag = source.tag;
            clone.layer = source.layer;
            clone.m_activeSelf = source.m_activeSelf;
            Transform ct = clone.transform;
            ct.m_localPosition = st.m_localPosition;
            ct.m_localRotation = st.m_localRotation;
            ct.m_localScale = st.m_localScale;
            map[source] = clone;
            map[st] = ct;
            foreach (Component c in source.m_components)
            {
                if (c is Transform) continue;
                Component cc = clone.Attach(c.GetType());
                if (c is Behaviour b) ((Behaviour)cc).m_enabled = b.m_enabled;
                map[c] = cc;
            }
            foreach (Transform child in st.m_children)
                CloneTree(child.gameObject, map).transform.SetParentRaw(ct);
            return clone;
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in FieldsToCopy(from.GetType()))
                f.SetValue(to, Remap(f.GetValue(from), map, depth));
        }

        private static FieldInfo[] FieldsToCopy(Type type)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    if (IsBookkeeping(t)) continue;
                    foreach (FieldInfo f in t.GetFields(Declared))
                        if (t.Assembly == Engine ? !f.IsInitOnly : IsSerialized(f)) list.Add(f);
                }
                return fieldCache[type] = list.ToArray();
            }
        }

        private static bool IsBookkeeping(Type t)
            => t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform);

        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            return IsSerializableType(f.FieldType);
        }

        private static bool IsSerializableType(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == Engine) return true;
            // Generic [Serializable] classes other than List<T> are rejected here, so their fields
            // are not copied, though Unity 2020.1 and later serializes generic field types.
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsGenericType) return false;
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object Remap(object value, Dictionary<Object, Object> map, int depth)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out Object clone) ? clone : o;
                case Array array:
                    Type element = array.GetType().GetElementType();
                    Array newArray = Array.CreateInstance(element, array.Length);
                    for (int i = 0; i < array.Length; i++) newArray.SetValue(Remap(array.GetValue(i), map, depth), i);
                    return newArray;
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object x in list) newList.Add(Remap(x, map, depth));
                    return newList;
            }
            Type type = value.GetType();
            // A nested [Serializable] class is copied only while depth is below 8. Deeper
            // instances are shared with the original. Unity's own serialization depth limit is 10
            // levels.
            if (type.IsClass && depth < 8 && !(value is string) && !(value is Delegate) && type.IsDefined(typeof(SerializableAttribute), false))
            {
                // A [Serializable] plain class is copied by value, like Unity does.
                object copy = type.GetConstructor(Declared, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true)
                    : RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(value, copy, map, depth + 1);
                return copy;
            }
            return value;
        }
    }
}

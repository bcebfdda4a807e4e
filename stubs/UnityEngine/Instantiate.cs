// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// Instantiate: clones a hierarchy, copying the scripts' fields and pointing references inside it at the copies.
#pragma warning disable SYSLIB0050 // [Serializable] and [NonSerialized] are what Unity goes by
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Copies a GameObject tree by reflection. CloneTree builds the new objects and records each
    /// original against its copy in one map. CopyFields then copies the script fields, pointing
    /// references that are in the map at the copies. The copy is placed and registered with
    /// EngineLoop only after that.
    /// </summary>
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // an asset (Material, TextAsset, ScriptableObject, ...): a member-wise copy
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var rootCopy = CloneTree(srcGo, map);
            rootCopy.name = srcGo.name + "(Clone)";
            rootCopy.m_IsTemplate = true;   // keeps the copy asleep until everything is in place
            CopyFields(map);

            var t = rootCopy.transform;
            if (parent != null)
            {
                t.SetParent(parent, false);
                if (worldSpace)
                {
                    t.position = srcGo.transform.position;
                    t.rotation = srcGo.transform.rotation;
                }
            }
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;

            rootCopy.m_IsTemplate = false;
            foreach (var mb in map.Values.OfType<MonoBehaviour>()) EngineLoop.Register(mb);
            EngineLoop.UpdateActivation(rootCopy);
            if (original is Component oc) return (Object)map[oc];
            return rootCopy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name);
            go.m_IsTemplate = true;
            go.m_WasActive = false;
            go.tag = src.tag;
            go.layer = src.layer;
            go.isStatic = src.isStatic;
            go.hideFlags = src.hideFlags;
            go.m_ActiveSelf = src.m_ActiveSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var cc = go.Attach(c.GetType());
                if (c is Behaviour b) ((Behaviour)cc).m_Enabled = b.m_Enabled;
                map[c] = cc;
            }
            foreach (var child in src.transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_Destroyed) continue;
                var cg = CloneTree(child.m_GameObject, map);
                cg.transform.m_Parent = go.transform;
                go.transform.m_Children.Add(cg.transform);
                cg.m_IsTemplate = false;
            }
            go.m_IsTemplate = false;
            return go;
        }

        static void CopyFields(Dictionary<object, object> map)
        {
            foreach (var pair in map.ToArray())
            {
                if (!(pair.Key is Component src) || src is Transform) continue;
                foreach (var f in Fields(src.GetType()))
                {
                    if (!Copyable(f.FieldType)) continue;
                    f.SetValue(pair.Value, CloneValue(f.GetValue(src), map));
                }
            }
        }

        // Instance fields a copy takes: those of the script classes (not the engine's own bookkeeping),
        // public or private, except [NonSerialized], readonly and auto-property backing fields.
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        internal static FieldInfo[] Fields(Type type)
        {
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out var fs)) return fs;
                var list = new List<FieldInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)
                     && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Private fields pass here whether or not they carry [SerializeField].
                        // Unity copies only public and [SerializeField] fields, and leaves a plain
                        // private field at its default in the copy.
                        if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
                        // auto-property backing fields: the engine's own components keep their state in them
                        if (f.Name.StartsWith("<") && t.Assembly != typeof(Object).Assembly) continue;
                        list.Add(f);
                    }
                }
                return s_Fields[type] = list.ToArray();
            }
        }

        // Types that Unity would serialize (and so carry over into a copy).
        static bool Copyable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Copyable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Copyable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            return t.IsClass && (t.Attributes & TypeAttributes.Serializable) != 0 && !(t.Namespace ?? "").StartsWith("System");
        }

        static object CloneValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (v is Object uo) return map.TryGetValue(uo, out var m) ? m : v;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
            // Shared and cyclic references come out shared here. Unity's serializer, without
            // [SerializeReference], gives each field that points at a plain [Serializable] object
            // its own copy.
            if (map.TryGetValue(v, out var done)) return done;
            if (v is Array arr)
            {
                var copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                map[v] = copy;
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CloneValue(arr.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(t);
                map[v] = copy;
                foreach (var e in list) copy.Add(CloneValue(e, map));
                return copy;
            }
            // a [Serializable] class: a new instance (its constructor sets the rest) with the serialized fields copied
            object obj;
            try { obj = Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { obj = RuntimeHelpers.GetUninitializedObject(t); }
            map[v] = obj;
            for (var bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                foreach (var f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly || !Copyable(f.FieldType)) continue;
                    f.SetValue(obj, CloneValue(f.GetValue(v), map));
                }
            return obj;
        }
    }
}

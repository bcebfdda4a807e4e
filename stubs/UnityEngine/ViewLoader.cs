// Stand-in of the Unity engine (UnityEngine.dll): written from the game's callers, not from Unity's source.
// ViewLoader (the stand-in's own, not a Unity API) builds a prefab from a view file: JSON of the form
//   {"name":"X","active":true,"tag":"T","layer":5,"position":[x,y,z],"rotation":[ex,ey,ez],"scale":[x,y,z],
//    "components":[{"type":"UILabel","enabled":true,"fields":{"text":"hi","mTarget":"@Child/Sub"}}],
//    "children":[{...}]}
// Field values: numbers, strings, bools; enums by name or number; [r,g,b,a] colours and [x,y(,z,w)] vectors;
// "@path" is the object at that path under the view's root ("@" = the root; "@path#Type" picks a component),
// converted to the field's type; a plain string in a field of an asset type loads that Resources path;
// arrays and lists of these; a JSON object is a new instance of the field's class with its fields set.
// The result is a template: inactive in the scene, never awakened; Instantiate gives the live copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class ViewLoader
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static GameObject LoadFile(string file, string defaultName)
            => Load(File.ReadAllText(file), defaultName ?? Path.GetFileNameWithoutExtension(file));

        public static GameObject Load(string json, string defaultName)
        {
            using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
            {
                var root = new GameObject(defaultName ?? "View") { m_IsTemplate = true, m_WasActive = false };
                var pending = new List<KeyValuePair<object, JsonElement>>();
                BuildNode(root, doc.RootElement, pending);
                foreach (var p in pending) SetMembers(p.Key, p.Value, root);
                return root;
            }
        }

        static void BuildNode(GameObject go, JsonElement e, List<KeyValuePair<object, JsonElement>> pending)
        {
            if (e.TryGetProperty("name", out var n)) go.name = n.GetString();
            if (e.TryGetProperty("active", out var a)) go.m_ActiveSelf = a.GetBoolean();
            if (e.TryGetProperty("tag", out var tg)) go.tag = tg.GetString();
            if (e.TryGetProperty("layer", out var l)) go.layer = l.GetInt32();
            var t = go.transform;
            if (e.TryGetProperty("position", out var p)) t.localPosition = (Vector3)Convert(p, typeof(Vector3), null);
            if (e.TryGetProperty("rotation", out var r)) t.localEulerAngles = (Vector3)Convert(r, typeof(Vector3), null);
            if (e.TryGetProperty("scale", out var s)) t.localScale = (Vector3)Convert(s, typeof(Vector3), null);
            if (e.TryGetProperty("components", out var comps))
                foreach (var c in comps.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    var type = TypeFinder.Find(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type))
                    {
                        Debug.LogWarning("view " + go.name + ": no component type " + typeName);
                        continue;
                    }
                    Component comp = type == typeof(Transform) ? t : go.AddComponent(type);
                    if (comp == null) continue;
                    if (c.TryGetProperty("enabled", out var en) && comp is Behaviour b) b.m_Enabled = en.GetBoolean();
                    if (c.TryGetProperty("fields", out var fields)) pending.Add(new KeyValuePair<object, JsonElement>(comp, fields));
                }
            if (e.TryGetProperty("children", out var children))
                foreach (var ch in children.EnumerateArray())
                {
                    var cg = new GameObject("GameObject");
                    cg.transform.SetParent(t, false);
                    BuildNode(cg, ch, pending);
                }
        }

        // Sets each property of the JSON object on a field (any visibility, base classes too) or a settable property.
        public static void SetMembers(object target, JsonElement fields, GameObject root)
        {
            foreach (var prop in fields.EnumerateObject())
            {
                try
                {
                    var f = FindField(target.GetType(), prop.Name);
                    if (f != null) { f.SetValue(target, Convert(prop.Value, f.FieldType, root, f.GetValue(target))); continue; }
                    var pi = FindProperty(target.GetType(), prop.Name);
                    if (pi != null) { pi.SetValue(target, Convert(prop.Value, pi.PropertyType, root, pi.CanRead ? pi.GetValue(target) : null)); continue; }
                    Debug.LogWarning("view: " + target.GetType().Name + " has no field " + prop.Name);
                }
                catch (Exception ex)
                {
                    Debug.LogWarning("view: cannot set " + target.GetType().Name + "." + prop.Name + ": " + (ex.InnerException ?? ex).Message);
                }
            }
        }

        static FieldInfo FindField(Type type, string name)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                var f = t.GetField(name, All);
                if (f != null && !f.IsLiteral) return f;
            }
            return null;
        }
        static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                var p = t.GetProperty(name, All);
                if (p != null && p.SetMethod != null && p.GetIndexParameters().Length == 0) return p;
            }
            return null;
        }

        static float F(JsonElement a, int i, float def) => i < a.GetArrayLength() ? a[i].GetSingle() : def;

        public static object Convert(JsonElement v, Type type, GameObject root, object existing = null)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            var under = Nullable.GetUnderlyingType(type);
            if (under != null) type = under;
            if (v.ValueKind == JsonValueKind.String)
            {
                string s = v.GetString();
                if (s.StartsWith("@") && (typeof(Object).IsAssignableFrom(type) || type == typeof(object)) && root != null)
                    return Reference(s, type, root);
                if (type == typeof(string) || type == typeof(object)) return s;
                if (type.IsEnum) return Enum.Parse(type, s, true);
                if (type == typeof(Color) && s.StartsWith("#")) return Hex(s);
                if (type == typeof(Color32) && s.StartsWith("#")) return (Color32)Hex(s);
                if (typeof(Object).IsAssignableFrom(type)) return Resources.Load(s, type);
                if (type == typeof(Type)) return TypeFinder.Find(s);
                return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
            }
            if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False)
                return type == typeof(bool) || type == typeof(object) ? v.GetBoolean() : System.Convert.ChangeType(v.GetBoolean(), type);
            if (v.ValueKind == JsonValueKind.Number)
            {
                if (type.IsEnum) return Enum.ToObject(type, v.GetInt64());
                if (type == typeof(object)) return v.GetDouble();
                return System.Convert.ChangeType(v.GetDouble(), type, CultureInfo.InvariantCulture);
            }
            if (v.ValueKind == JsonValueKind.Array)
            {
                if (type == typeof(Vector2)) return new Vector2(F(v, 0, 0), F(v, 1, 0));
                if (type == typeof(Vector3)) return new Vector3(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0));
                if (type == typeof(Vector4)) return new Vector4(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 0));
                if (type == typeof(Quaternion)) return v.GetArrayLength() == 4 ? new Quaternion(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 1)) : Quaternion.Euler(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0));
                if (type == typeof(Color)) return new Color(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 1));
                if (type == typeof(Color32)) return new Color32((byte)F(v, 0, 0), (byte)F(v, 1, 0), (byte)F(v, 2, 0), (byte)F(v, 3, 255));
                if (type == typeof(Rect)) return new Rect(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 0));
                if (type.IsArray)
                {
                    var et = type.GetElementType();
                    var arr = Array.CreateInstance(et, v.GetArrayLength());
                    int i = 0;
                    foreach (var e in v.EnumerateArray()) arr.SetValue(Convert(e, et, root), i++);
                    return arr;
                }
                // List<T> or any collection with Add(T)
                var add = type.GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1);
                if (add != null && !type.IsAbstract)
                {
                    var list = Activator.CreateInstance(type, true);
                    var et = add.GetParameters()[0].ParameterType;
                    foreach (var e in v.EnumerateArray()) add.Invoke(list, new[] { Convert(e, et, root) });
                    return list;
                }
                throw new InvalidOperationException("an array does not fit " + type.Name);
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object obj = type.IsValueType ? (existing ?? Activator.CreateInstance(type)) : Activator.CreateInstance(type, true);
                SetMembers(obj, v, root);
                return obj;
            }
            return null;
        }

        static Color Hex(string s)
        {
            s = s.TrimStart('#');
            float C(int i) => i + 2 <= s.Length ? int.Parse(s.Substring(i, 2), NumberStyles.HexNumber) / 255f : 1f;
            return new Color(C(0), C(2), C(4), C(6));
        }

        static object Reference(string s, Type type, GameObject root)
        {
            string path = s.Substring(1);
            string compName = null;
            int hash = path.IndexOf('#');
            if (hash >= 0) { compName = path.Substring(hash + 1); path = path.Substring(0, hash); }
            var t = path.Length == 0 ? root.transform : root.transform.Find(path);
            if (t == null) { Debug.LogWarning("view " + root.name + ": no object at " + s); return null; }
            if (compName != null)
            {
                var ct = TypeFinder.Find(compName);
                return ct == null ? null : t.gameObject.GetComponent(ct);
            }
            if (type == typeof(GameObject) || type == typeof(Object) || type == typeof(object)) return t.gameObject;
            if (type == typeof(Transform)) return t;
            return t.gameObject.GetComponent(type);
        }
    }
}

// Stand-in for UnityEngine.Object: names, Unity's == and bool for destroyed objects, Destroy, Instantiate, DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{

	public class Object
	{
		static int nextId;
		readonly int id = ++nextId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// Unity prints the full type name, as in "Cube (UnityEngine.GameObject)", while this stub
		/// prints only the short name.
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object other ? this == other : (o == null && destroyed); }
		public override int GetHashCode() { return id; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (o != null) Host.QueueDestroy(o, t); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type t) { return FindObjectsOfType(t).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type t)
		{
			var list = new List<Object>();
			foreach (GameObject go in Host.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsAssignableFrom(typeof(GameObject))) list.Add(go);
				foreach (Component c in go.components) if (t.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			return Clone(original, parent, go => { go.transform.position = position; go.transform.rotation = rotation; });
		}
		public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, null); }
		public static Object Instantiate(Object original)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) return CloneAsset(original);
			return Clone(original, null, go => { go.transform.position = src.transform.position; go.transform.rotation = src.transform.rotation; });
		}

		// Copies an asset-like object (a material, a clip) field by field.
		static Object CloneAsset(Object original)
		{
			var copy = (Object)Activator.CreateInstance(original.GetType());
			CopyFields(original, copy, new Dictionary<object, object>());
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Copies the object, its children and their components with their field values; references inside the copied tree point at the copies, as Unity does.
		static Object Clone(Object original, Transform parent, Action<GameObject> place)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = CopyTree(src, map);
			copy.name = src.name + "(Clone)";
			if (parent != null) copy.transform.SetParent(parent, false);
			place?.Invoke(copy);
			foreach (var pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
			Host.Awaken(copy);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
		{
			var go = new GameObject(src.name, false);
			go.tag = src.tag; go.layer = src.layer; go.activeSelf0 = src.activeSelf;
			map[src] = go; map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				var nc = (Component)RuntimeHelpersCreate(c.GetType());
				go.Attach(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.children.ToArray())
				CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
			return go;
		}

		static object RuntimeHelpersCreate(Type t) { return Activator.CreateInstance(t, true); }

		/// <summary>
		/// Copies every instance field, private and non-serialized ones too, skipping only the two
		/// named fields, whereas Unity's Instantiate copies only serialized fields, so
		/// SerializeField and HideInInspector change nothing here.
		/// </summary>
		internal static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "gameObjectRef" || f.Name == "coroutines") continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			if (map.TryGetValue(v, out object m)) return m;
			if (v is Array a && !(v is string))
			{
				var na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++) na.SetValue(Remap(na.GetValue(i), map), i);
				return na;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) nl.Add(Remap(e, map));
				return nl;
			}
			return v;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class FormerlySerializedAsAttribute : System.Attribute { public FormerlySerializedAsAttribute(string old) { } }
}

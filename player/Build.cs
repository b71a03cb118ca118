using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>What a scene file would hold: named objects, their components, the fields that point at each other, and buttons wired to their handlers.</summary>
public static class Build
{
	/// <summary>The layer of the objects that touchInput's ray may hit (its mask).</summary>
	public const int TouchLayer = 8;

	/// <summary>
	/// Components are added in the order given. SetParent with false keeps the local values, so a
	/// new child sits at its parent's origin.
	/// </summary>
	public static GameObject Obj(string name, Transform parent = null, params Type[] components)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	static GameObject prefabs;

	/// <summary>A prefab: an asset that the code copies with Instantiate; it sits under an inactive holder so that it doesn't run itself.</summary>
	public static GameObject Prefab(string name, params Type[] components)
	{
		// The holder is made once, on the first prefab, and stays inactive, so nothing under it
		// gets Awake or Update until a copy is instantiated somewhere else.
		if (prefabs == null) { prefabs = new GameObject("Prefabs"); prefabs.SetActive(false); }
		return Obj(name, prefabs.transform, components);
	}

	public static T Add<T>(string name, Transform parent = null) where T : Component { return Obj(name, parent).AddComponent<T>(); }

	public static GameObject Panel(string name, Transform parent, bool active)
	{
		// The RectTransform is asked for at creation, so it is in place before the Image that is
		// laid out on it.
		GameObject go = Obj(name, parent, typeof(RectTransform));
		go.AddComponent<Image>();
		go.SetActive(active);
		return go;
	}

	public static Text Txt(string name, Transform parent, string text = "")
	{
		Text t = Obj(name, parent, typeof(RectTransform)).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>A uGUI button wired to the handler that the scene's inspector would name.</summary>
	public static Button Btn(string name, Transform parent, UnityAction onClick)
	{
		GameObject go = Obj(name, parent, typeof(RectTransform));
		go.AddComponent<Image>();
		Button b = go.AddComponent<Button>();
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}

	/// <summary>An object that a tap reaches: a box collider on the touch layer at a world position.</summary>
	public static GameObject Touchable(string name, Vector3 position, Transform parent = null, float size = 0.6f)
	{
		GameObject go = Obj(name, parent);
		go.transform.position = position;
		go.layer = TouchLayer;
		go.AddComponent<BoxCollider>().size = new Vector3(size, size, 0.2f);
		return go;
	}

	public static Camera MainCamera(Vector3 position, float size = 5f)
	{
		GameObject go = Obj("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = position;
		Camera cam = go.AddComponent<Camera>();
		cam.orthographicSize = size;
		return cam;
	}

	/// <summary>A screen-space picture button (GUITexture) at a viewport position, the size of a thumb.</summary>
	public static GUITexture Gui(string name, float x, float y, Transform parent = null)
	{
		GameObject go = Obj(name, parent);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(0.08f, 0.12f, 1f);
		return go.AddComponent<GUITexture>();
	}

	/// <summary>Fills the fields that a scene leaves unassigned with blank placeholders: an empty child object, text, clip, texture or sprite.</summary>
	public static T Fill<T>(T c) where T : Component
	{
		// Walks from the script's own type up to, but not into, MonoBehaviour or Component.
		// DeclaredOnly visits each field once, at the type that declares it.
		for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Only fields that Unity serializes are filled: public ones, or those marked
				// SerializeField.
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				object v = f.GetValue(c);
				if (f.FieldType.IsArray)
				{
					// A null array stays null. An existing array gets each empty or destroyed
					// element filled, named after the field and index, e.g. "clips0", "clips1".
					if (v is Array a && IsAsset(f.FieldType.GetElementType()))
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) == null || (a.GetValue(i) is UnityEngine.Object o && !o)) a.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + i, c.transform), i);
					continue;
				}
				// The cast to object compares the reference itself, not Unity's overloaded
				// equality, so any object already assigned is kept.
				if (!IsAsset(f.FieldType) || (v is UnityEngine.Object uo && (object)uo != null)) continue;
				f.SetValue(c, Placeholder(f.FieldType, f.Name, c.transform));
			}
		return c;
	}

	// Engine objects and components get a placeholder; the game's own scripts are wired by the scene.
	static bool IsAsset(Type t) { return typeof(UnityEngine.Object).IsAssignableFrom(t) && (!typeof(MonoBehaviour).IsAssignableFrom(t) || t.Namespace == "UnityEngine.UI"); }

	static object Placeholder(Type t, string name, Transform parent)
	{
		if (t == typeof(GameObject)) return Obj(name, parent);
		// A RectTransform field gets an object created with a RectTransform; any other Transform
		// field gets a plain one.
		if (typeof(Transform).IsAssignableFrom(t)) return Obj(name, parent, t == typeof(RectTransform) ? new[] { typeof(RectTransform) } : new Type[0]).transform;
		if (typeof(Component).IsAssignableFrom(t))
		{
			GameObject go = Obj(name, parent);
			// UI graphics and selectables get a RectTransform before the component itself.
			if (typeof(Graphic).IsAssignableFrom(t) || typeof(Selectable).IsAssignableFrom(t)) go.AddComponent<RectTransform>();
			// An abstract component type can't be added, so a MeshRenderer is added in its place.
			return go.AddComponent(t.IsAbstract ? typeof(MeshRenderer) : t);
		}
		// An abstract asset type has no instance, so the field stays null.
		if (t.IsAbstract) return null;
		// The asset type needs a public parameterless constructor.
		var asset = (UnityEngine.Object)Activator.CreateInstance(t);
		asset.name = name;
		return asset;
	}
}

// Stand-in for Unity's uGUI (UnityEngine.UI) and UnityEngine.Events: state only (text, colour, interactable, values),
// with Button.onClick and Slider.onValueChanged calling their listeners as a tap would.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) { listeners.Add(a); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> a) { listeners.Add(a); }
		public void Invoke(T0 v) { foreach (UnityAction<T0> a in listeners.ToArray()) a(v); }
	}
}

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		/// <summary>
		/// This is simply localPosition; Unity measures anchoredPosition from the anchor reference
		/// point and pivot, which this stub does not model.
		/// </summary>
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
		public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
		public bool blocksRaycasts = true;
	}

	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class UIBehaviour : MonoBehaviour { }

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}

	public class Text : Graphic { public string text = ""; }

	public class Image : Graphic { public Sprite sprite; }

	public class Selectable : UIBehaviour { public bool interactable = true; }

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		public float minValue, maxValue = 1f;
		float value0;
		public float value { get { return value0; } set { float v = Mathf.Clamp(value, minValue, maxValue); if (v == value0) return; value0 = v; onValueChanged.Invoke(v); } }
	}

}

// Stand-in for DOTween's core and plugin types (DG.Tweening.Core, DG.Tweening.Plugins, DG.Tweening.Plugins.Core): getters and setters, the typed tweener, and how each value type moves between two ends.
using UnityEngine;
using DG.Tweening.Plugins.Core;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T value);

	/// <summary>A tweener of a value of type T: reads the start through the getter when it starts, writes each step through the setter.</summary>
	public class TweenerCore<T> : Tweener
	{
		readonly ABSTweenPlugin<T> plugin;
		readonly DOGetter<T> getter;
		readonly DOSetter<T> setter;
		public T startValue, endValue;

		internal TweenerCore(ABSTweenPlugin<T> plugin, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration)
		{
			this.plugin = plugin;
			this.getter = getter;
			this.setter = setter;
			this.endValue = endValue;
			this.duration = duration;
		}

		internal override void Startup() { startValue = getter(); }
		internal override void Set(float progress) { setter(plugin.Evaluate(startValue, endValue, progress)); }
	}
}

namespace DG.Tweening.Plugins.Core
{
	/// <summary>The value between from and to at eased progress t (0 at from, 1 at to).</summary>
	public abstract class ABSTweenPlugin<T>
	{
		public abstract T Evaluate(T from, T to, float t);
	}
}

namespace DG.Tweening.Plugins
{
	public sealed class FloatPlugin : ABSTweenPlugin<float>
	{
		public static readonly FloatPlugin instance = new FloatPlugin();
		public override float Evaluate(float from, float to, float t) { return from + (to - from) * t; }
	}

	public sealed class Vector2Plugin : ABSTweenPlugin<Vector2>
	{
		public static readonly Vector2Plugin instance = new Vector2Plugin();
		public override Vector2 Evaluate(Vector2 from, Vector2 to, float t) { return new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t); }
	}

	public sealed class Vector3Plugin : ABSTweenPlugin<Vector3>
	{
		public static readonly Vector3Plugin instance = new Vector3Plugin();
		/// <summary>
		/// This stub ignores axis constraints and snapping, which DOTween's Vector3Plugin honours
		/// through its options.
		/// </summary>
		public override Vector3 Evaluate(Vector3 from, Vector3 to, float t)
		{
			return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}
	}

	public sealed class ColorPlugin : ABSTweenPlugin<Color>
	{
		public static readonly ColorPlugin instance = new ColorPlugin();
		public override Color Evaluate(Color from, Color to, float t)
		{
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}
}

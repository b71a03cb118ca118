// Stand-in for DOTween (DG.Tweening): tweens and sequences that run in the host's frame loop (UnityEngine.Host.Frame), ease the value and call OnComplete at their end.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum LoopType { Restart, Yoyo, Incremental }

	/// <summary>The easing curves by name; the ones without a curve of their own run linear.</summary>
	public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic }

	/// <summary>The manager: every live tween, advanced once a frame by Time.deltaTime (unscaled with SetUpdate(true)).</summary>
	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();
		public static Ease defaultEaseType = Ease.OutQuad;

		internal static T Add<T>(T t) where T : Tween
		{
			tweens.Add(t);
			// Host.Reset clears the event's subscribers, so (re)subscribe with each new tween; -= first keeps it to one.
			Host.Frame -= Update;
			Host.Frame += Update;
			return t;
		}

		static void Update()
		{
			foreach (Tween t in tweens.ToArray())
			{
				if (t.sequence != null || !t.IsActive()) { tweens.Remove(t); continue; }
				t.Step(t.independent ? Time.unscaledDeltaTime : Time.deltaTime);
				if (!t.IsActive()) tweens.Remove(t);
			}
		}

		static IEnumerable<Tween> All()
		{
			return tweens.Where(t => t.IsActive()).SelectMany(t => t.Tree()).ToArray();
		}

		public static Sequence Sequence() { return Add(new Sequence()); }

		/// <summary>Kills the tweens of this target; with complete, they jump to their end and call OnComplete first.</summary>
		public static int Kill(object target, bool complete = false)
		{
			Tween[] hit = All().Where(t => t.target != null && Equals(t.target, target)).ToArray();
			foreach (Tween t in hit) t.Kill(complete);
			return hit.Length;
		}

		public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) { return To(FloatPlugin.instance, getter, setter, endValue, duration); }
		public static TweenerCore<Vector2> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) { return To(Vector2Plugin.instance, getter, setter, endValue, duration); }
		public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) { return To(Vector3Plugin.instance, getter, setter, endValue, duration); }
		public static TweenerCore<Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) { return To(ColorPlugin.instance, getter, setter, endValue, duration); }

		internal static TweenerCore<T> To<T>(Plugins.Core.ABSTweenPlugin<T> plugin, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration)
		{
			return Add(new TweenerCore<T>(plugin, getter, setter, endValue, duration));
		}

		internal static float Evaluate(Ease ease, float t)
		{
			switch (ease)
			{
				case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
				case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
				case Ease.InOutSine: return (1f - (float)Math.Cos(t * Math.PI)) / 2f;
				case Ease.InQuad: return t * t;
				case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
				case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
				case Ease.InCubic: return t * t * t;
				case Ease.OutCubic: return 1f - (1f - t) * (1f - t) * (1f - t);
				case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
				default: return t;
			}
		}
	}

	/// <summary>A tween or a sequence. Step runs it for some seconds and answers the time left over once it has ended, or -1 while it runs.</summary>
	public abstract class Tween
	{
		internal object target;
		internal float delay, delayLeft;
		internal int loops = 1, completedLoops;
		internal LoopType loopType;
		internal Ease ease = DOTween.defaultEaseType;
		internal bool independent, started, killed, complete;
		internal Sequence sequence;
		internal TweenCallback onComplete;

		public bool IsActive() { return !killed && !complete; }

		/// <summary>Jumps to the end, calls OnComplete and ends the tween.</summary>
		public void Complete()
		{
			if (!IsActive()) return;
			if (!started) { started = true; Startup(); }
			GotoEnd();
			Finish();
		}

		public void Kill(bool complete = false)
		{
			if (!IsActive()) return;
			if (complete) Complete();
			killed = true;
		}

		internal bool TargetGone { get { return target is UnityEngine.Object o && o == null; } }

		internal float Step(float dt)
		{
			if (!IsActive()) return dt;
			if (TargetGone) { killed = true; return dt; }
			if (delayLeft > 0)
			{
				if (dt < delayLeft) { delayLeft -= dt; return -1; }
				dt -= delayLeft;
				delayLeft = 0;
			}
			float left;
			try
			{
				if (!started) { started = true; Startup(); }
				left = Run(dt);
			}
			catch (Exception e) { Host.Report(e); killed = true; return dt; }
			if (left >= 0) Finish();
			return left;
		}

		void Finish()
		{
			complete = true;
			try { onComplete?.Invoke(); }
			catch (Exception e) { Host.Report(e); }
		}

		/// <summary>Back to the start of the first loop (a sequence's loop replays its tweens).</summary>
		internal virtual void Rewind() { complete = false; completedLoops = 0; delayLeft = delay; }

		internal virtual IEnumerable<Tween> Tree() { yield return this; }
		internal abstract float LoopDuration();
		internal abstract void Startup();
		internal abstract float Run(float dt);
		internal abstract void GotoEnd();
	}

	/// <summary>A tween of one value from where it is when it starts (after its delay) to its end value.</summary>
	public abstract class Tweener : Tween
	{
		internal float duration, elapsed;

		internal abstract void Set(float progress);

		internal override float LoopDuration() { return duration; }
		internal override void Rewind() { base.Rewind(); elapsed = 0; }

		internal override float Run(float dt)
		{
			while (true)
			{
				float room = duration - elapsed;
				if (dt < room) { elapsed += dt; Apply(); return -1; }
				dt -= room;
				elapsed = duration;
				Apply();
				completedLoops++;
				if (loops >= 0 && completedLoops >= Math.Max(loops, 1)) return dt;
				elapsed = 0;
				if (duration <= 0) return -1;
			}
		}

		internal override void GotoEnd()
		{
			if (loops > 0) completedLoops = loops - 1;
			elapsed = duration;
			Apply();
		}

		void Apply()
		{
			float t = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
			if (loopType == LoopType.Yoyo && (completedLoops & 1) == 1) t = 1f - t;
			Set(DOTween.Evaluate(ease, t));
		}
	}

	/// <summary>Tweens played one after another (Append); each calls its own OnComplete as it ends.</summary>
	public sealed class Sequence : Tween
	{
		readonly List<Tween> items = new List<Tween>();
		int index;

		internal Sequence() { }

		public Sequence Append(Tween t)
		{
			if (t == null || t.sequence != null || t == this) return this;
			t.sequence = this;
			items.Add(t);
			return this;
		}

		internal override IEnumerable<Tween> Tree() { return new Tween[] { this }.Concat(items.SelectMany(t => t.Tree())); }

		internal override float LoopDuration()
		{
			float sum = 0;
			foreach (Tween t in items) sum += t.loops < 0 ? float.PositiveInfinity : t.delay + t.LoopDuration() * Math.Max(t.loops, 1);
			return sum;
		}

		internal override void Startup() { }

		internal override float Run(float dt)
		{
			while (true)
			{
				for (; index < items.Count; index++)
				{
					dt = items[index].Step(dt);
					if (dt < 0) return -1;
				}
				completedLoops++;
				if (loops >= 0 && completedLoops >= Math.Max(loops, 1)) return dt;
				RewindItems();
				if (LoopDuration() <= 0) return -1;
			}
		}

		void RewindItems() { index = 0; foreach (Tween t in items) t.Rewind(); }

		internal override void Rewind() { base.Rewind(); RewindItems(); }

		internal override void GotoEnd()
		{
			for (; index < items.Count; index++) items[index].Complete();
		}
	}

	/// <summary>The chained settings: each answers the tween it was called on.</summary>
	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = t.delayLeft = delay; return t; }
		public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
		/// <summary>true: the tween runs on unscaled time (it goes on while Time.timeScale is 0).</summary>
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.independent = isIndependentUpdate; return t; }
		public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
	}
}

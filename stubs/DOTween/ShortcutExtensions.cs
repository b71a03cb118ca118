// Stand-in for DOTween's shortcut extensions (DG.Tweening): the DOxxx methods that the game calls, each a tween of one member of its target.
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;
using DG.Tweening.Plugins;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>Scales localScale to endValue.</summary>
		public static TweenerCore<Vector3> DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.To(Vector3Plugin.instance, () => target.localScale, v => target.localScale = v, endValue, duration).SetTarget(target);
		}

		/// <summary>Scales localScale to endValue on all three axes.</summary>
		public static TweenerCore<Vector3> DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		/// <summary>Fades the image's color alpha to endValue.</summary>
		public static TweenerCore<float> DOFade(this Image target, float endValue, float duration) { return Fade(target, endValue, duration); }

		/// <summary>Fades a graphic's (an Image's, a Text's) color alpha to endValue.</summary>
		internal static TweenerCore<float> Fade(Graphic target, float endValue, float duration)
		{
			return DOTween.To(FloatPlugin.instance, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue, duration).SetTarget(target);
		}

		/// <summary>Fades the group's alpha to endValue.</summary>
		public static TweenerCore<float> DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.To(FloatPlugin.instance, () => target.alpha, a => target.alpha = a, endValue, duration).SetTarget(target);
		}
	}
}

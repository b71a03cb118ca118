// Stand-in for DOTween's DOTweenAnimation component (DG.Tweening): a tween set up on the object (by the scene builder here, as in the inspector there) that DOPlay starts, DORewind sends back to its start and DOKill stops.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	/// <summary>
	/// This stub has only None, Scale and Fade, while DOTween's DOTweenAnimationType also has Move,
	/// Rotate, Color and others.
	/// </summary>
	public enum DOTweenAnimationType { None, Scale, Fade }

	public class DOTweenAnimation : MonoBehaviour
	{
		public DOTweenAnimationType animationType;
		public float duration = 1f;
		public float delay;
		/// <summary>-1: loops for ever.</summary>
		public int loops = 1;
		public LoopType loopType;
		public Ease easeType = Ease.OutQuad;
		public bool isIndependentUpdate;
		/// <summary>The end of a Scale.</summary>
		public Vector3 endValueV3 = Vector3.one;
		/// <summary>The end of a Fade (alpha of the CanvasGroup, else the Image or Text, on this object).</summary>
		public float endValueFloat;
		/// <summary>The running tween, if any.</summary>
		public Tween tween;

		/// <summary>Plays the tween, making it anew when there is none or the last one has ended.</summary>
		public void DOPlay()
		{
			if (tween == null || !tween.IsActive()) tween = Create();
		}

		/// <summary>Kills the tween where it is.</summary>
		public void DOKill()
		{
			if (tween != null) tween.Kill();
			tween = null;
		}

		/// <summary>Sends the tween back to its start and stops it there; DOPlay plays it again.</summary>
		public void DORewind()
		{
			if (tween is Tweener t && t.started) t.Set(0f);
			DOKill();
		}

		Tween Create()
		{
			Tweener t = null;
			switch (animationType)
			{
				case DOTweenAnimationType.Scale:
					t = transform.DOScale(endValueV3, duration);
					break;
				case DOTweenAnimationType.Fade:
					CanvasGroup group = GetComponent<CanvasGroup>();
					Graphic graphic = GetComponent<Graphic>();
					if (group != null) t = group.DOFade(endValueFloat, duration);
					else if (graphic != null) t = ShortcutExtensions.Fade(graphic, endValueFloat, duration);
					break;
			}
			if (t == null) return null;
			return t.SetDelay(delay).SetLoops(loops, loopType).SetEase(easeType).SetUpdate(isIndependentUpdate);
		}
	}
}

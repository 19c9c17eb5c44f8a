// Stand-in for DOTween (DG.Tweening): the tweens the game starts, run frame by frame by the engine
// stand-in. A tween whose target is destroyed is dropped.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	/// <summary>
	/// Only two eases exist in this stub, and every value but OutCubic runs as OutQuad; DOTween
	/// itself offers many more.
	/// </summary>
	public enum Ease { OutQuad, OutCubic }

	public delegate void TweenCallback();

	public class Tween
	{
		internal Component target;
		internal float duration, elapsed, delay;
		internal int loops = 1;
		internal Ease ease;
		internal Action<float> apply;
		internal TweenCallback onComplete;

		/// <summary>
		/// A loops value of -1 completes at the first step here, since every loop index is at least
		/// -1; DOTween treats -1 as looping forever.
		/// </summary>
		public Tween SetLoops(int loops) => Set(() => this.loops = loops);
		public Tween SetEase(Ease ease) => Set(() => this.ease = ease);
		public Tween SetDelay(float delay) => Set(() => this.delay = delay);
		public Tween OnComplete(TweenCallback action) => Set(() => onComplete = action);

		private Tween Set(Action set)
		{
			set();
			return this;
		}

		internal bool Step()
		{
			elapsed += Time.deltaTime;
			float time = Math.Max(0, elapsed - delay);
			int loop = (int)(time / duration);
			if (loop >= loops)
			{
				Complete();
				return true;
			}
			float p = time / duration - loop;
			apply(ease == Ease.OutCubic ? 1 - (1 - p) * (1 - p) * (1 - p) : p * (2 - p));
			return false;
		}

		internal void Complete()
		{
			apply(1);
			onComplete?.Invoke();
		}
	}

	public static class DOTween
	{
		private static List<Tween> tweens = new();

		internal static Tween Add(Component target, float duration, Action<float> apply)
		{
			Tween tween = new Tween { target = target, duration = duration, apply = apply };
			tweens.Add(tween);
			return tween;
		}

		public static void Update()
		{
			foreach (Tween tween in tweens.ToList())
			{
				if (tween.target.destroyed || tween.Step())
				{
					tweens.Remove(tween);
				}
			}
		}

		internal static void Kill(Component target, bool complete)
		{
			foreach (Tween tween in tweens.Where(t => t.target == target).ToList())
			{
				tweens.Remove(tween);
				if (complete)
				{
					tween.Complete();
				}
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOScale(this Transform target, float endValue, float duration)
		{
			Vector3 from = target.localScale;
			return DOTween.Add(target, duration, p => target.localScale = Vector3.Lerp(from, endValue * Vector3.one, p));
		}

		public static Tween DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 from = target.localRotation.eulerAngles;
			return DOTween.Add(target, duration, p => target.localRotation = new Quaternion { eulerAngles = Vector3.Lerp(from, endValue, p) });
		}

		public static Tween DOFade(this Graphic target, float endValue, float duration)
		{
			float from = target.color.a;
			return DOTween.Add(target, duration, p => target.color.a = Mathf.Lerp(from, endValue, p));
		}

		public static Tween DOFade(this CanvasGroup target, float endValue, float duration)
		{
			float from = target.alpha;
			return DOTween.Add(target, duration, p => target.alpha = Mathf.Lerp(from, endValue, p));
		}

		public static void DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
	}
}

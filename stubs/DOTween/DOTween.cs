// Stand-in for DOTween (DG.Tweening): tweens of a Transform that a runner kept across scenes advances each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	/// <summary>
	/// This stub has only two eases, unlike DOTween's full set; a tween with no ease set gets t *
	/// (2 - t), which matches DOTween's default OutQuad.
	/// </summary>
	public enum Ease { OutBounce, OutElastic }

	public enum RotateMode { LocalAxisAdd }

	public class Tweener
	{
		internal Transform target;
		internal Action begin;
		internal Action<float> apply;
		internal float duration, delay, elapsed;
		internal int loops = 1;
		internal Ease? ease;
		internal TweenCallback onComplete;
		bool begun;

		public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
		public Tweener SetLoops(int loops) { this.loops = loops; return this; }
		public Tweener SetDelay(float delay) { this.delay = delay; return this; }
		public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

		// false once the tween is over
		internal bool Advance(float dt)
		{
			if (target == null)
				return false;
			if (delay > 0)
			{
				delay -= dt;
				if (delay > 0.0001f)
					return true;
				dt = -delay;
				delay = 0;
			}
			if (!begun)
			{
				begun = true;
				begin();
			}
			elapsed += dt;
			if (elapsed < duration - 0.0001f)
			{
				apply(Eased(elapsed / duration));
				return true;
			}
			apply(1);
			if (loops < 0 || --loops > 0)
			{
				elapsed = 0;
				return true;
			}
			if (onComplete != null)
				onComplete();
			return false;
		}

		float Eased(float t)
		{
			if (ease == Ease.OutBounce)
			{
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			}
			if (ease == Ease.OutElastic)
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			return t * (2 - t);
		}
	}

	// the component, kept across scenes, that advances every tween once a frame
	public class TweenRunner : MonoBehaviour
	{
		static TweenRunner runner;
		static readonly List<Tweener> tweens = new List<Tweener>();

		internal static Tweener Start(Transform target, float duration, Action begin, Action<float> apply)
		{
			if (runner == null)
			{
				tweens.Clear();
				GameObject go = new GameObject("[DOTween]");
				DontDestroyOnLoad(go);
				runner = go.AddComponent<TweenRunner>();
			}
			Tweener t = new Tweener { target = target, duration = duration, begin = begin, apply = apply };
			tweens.Add(t);
			return t;
		}

		void Update()
		{
			foreach (Tweener t in tweens.ToArray())
				if (!t.Advance(Time.deltaTime))
					tweens.Remove(t);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 from = Vector3.zero;
			return TweenRunner.Start(target, duration, () => from = target.position, t => target.position = endValue * t + from * (1 - t));
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			Quaternion from = Quaternion.identity;
			return TweenRunner.Start(target, duration, () => from = target.localRotation, t => target.localRotation = from * Quaternion.Euler(endValue * t));
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 from = Vector3.zero;
			return TweenRunner.Start(target, duration, () => from = target.localScale, t => target.localScale = endValue * t + from * (1 - t));
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
		{
			float from = 0;
			return TweenRunner.Start(target, duration, () => from = target.localPosition.y, t => target.localPosition = new Vector3(target.localPosition.x, from + (endValue - from) * t, target.localPosition.z));
		}

		/// <summary>
		/// Returns a Tweener here, whereas DOTween's DOJump returns a Sequence.
		/// </summary>
		public static Tweener DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
		{
			Vector3 from = Vector3.zero;
			return TweenRunner.Start(target, duration, () => from = target.position,
				t => target.position = endValue * t + from * (1 - t) + new Vector3(0, jumpPower * Math.Abs((float)Math.Sin(Math.PI * numJumps * t)), 0));
		}
	}
}

// Stand-in for HOTween, the tweening library: tweens run on scaled time after each frame's
// coroutines and set the target's position, localPosition or localScale.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseInSine, EaseInCubic, EaseInQuart, EaseInCirc, EaseInOutCirc, EaseOutBounce }

	public enum LoopType { Restart, Yoyo }

	public class TweenParms
	{
		internal string property;
		internal ABSTweenPlugin plugin;
		internal EaseType ease;
		internal int loops = 1;
		internal LoopType loopType;
		internal float delay;
		internal Action onComplete;

		public TweenParms Prop(string propertyName, object endValue) { return Prop(propertyName, endValue, false); }

		public TweenParms Prop(string propertyName, object endValue, bool isRelative)
		{
			property = propertyName;
			plugin = endValue as ABSTweenPlugin ?? new PlugVector3((Vector3)endValue);
			plugin.relative |= isRelative;
			return this;
		}

		public TweenParms Ease(EaseType easeType) { ease = easeType; return this; }

		/// <summary>-1 loops forever.</summary>
		public TweenParms Loops(int count, LoopType type) { loops = count; loopType = type; return this; }

		public TweenParms Delay(float seconds) { delay = seconds; return this; }

		public TweenParms OnComplete(Action callback) { onComplete = callback; return this; }

		/// <summary>Sends the message to the object once the tween is done.</summary>
		public TweenParms OnComplete(GameObject target, string methodName)
		{
			onComplete = () => target.SendMessage(methodName);
			return this;
		}
	}

	public static class HOTween
	{
		static TweenRunner runner;

		static List<Tweener> Tweens()
		{
			if (runner == null || runner.gameObject.destroyed) {
				runner = new GameObject("HOTween").AddComponent<TweenRunner>();
				UnityEngine.Object.DontDestroyOnLoad(runner);
			}
			return runner.tweens;
		}

		/// <summary>
		/// All three arguments are ignored here. The runner is always kept across loads, and no
		/// overwrite manager exists: two tweens on the same target and property both run. In
		/// HOTween, allowOverwriteManager lets the newer tween take over.
		/// </summary>
		public static void Init(bool permanentInstance, bool renameInstanceToCountTweens, bool allowOverwriteManager) { Tweens(); }

		public static void To(object target, float duration, TweenParms parms) { Tweens().Add(new Tweener(target, duration, parms)); }

		public static bool IsTweening(object target) { return Tweens().Exists(t => t.target == target); }

		/// <summary>Stops the target's tweens where they are, without OnComplete.</summary>
		public static void Kill(object target) { Tweens().RemoveAll(t => t.target == target); }

		/// <summary>Plays the tweens made with that id; none here take an id.</summary>
		public static void Play(string id) { }
	}
}

namespace Holoville.HOTween.Core
{
	public class TweenRunner : MonoBehaviour
	{
		internal readonly List<Tweener> tweens = new List<Tweener>();

		/// <summary>
		/// Tweens step in LateUpdate in this stub. HOTween steps them in Update by default.
		/// </summary>
		void LateUpdate()
		{
			foreach (Tweener t in tweens.ToArray()) {
				Component target = t.target as Component;
				if (target != null && target.gameObject.destroyed) tweens.Remove(t);
				else if (tweens.Contains(t) && t.Step(Time.deltaTime)) {
					tweens.Remove(t);
					if (t.parms.onComplete != null) t.parms.onComplete();
				}
			}
		}
	}

	public class Tweener
	{
		internal readonly object target;
		internal readonly TweenParms parms;
		readonly float duration;
		readonly PropertyInfo property;
		float elapsed;
		bool started;
		Vector3 from;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			this.parms = parms;
			property = target.GetType().GetProperty(parms.property);
		}

		/// <summary>Moves on by dt; true once the last loop is done.</summary>
		internal bool Step(float dt)
		{
			elapsed += dt;
			if (elapsed < parms.delay) return false;
			if (!started) {
				started = true;
				from = (Vector3)property.GetValue(target);
			}
			float time = elapsed - parms.delay;
			bool done = parms.loops >= 0 && time >= duration * parms.loops;
			int loop = done ? parms.loops - 1 : (int)(time / duration);
			float f = done ? 1 : time / duration - loop;
			if (parms.loopType == LoopType.Yoyo && loop % 2 == 1) f = 1 - f;
			property.SetValue(target, parms.plugin.At(from, Ease(parms.ease, f)));
			return done;
		}

		static float Ease(EaseType ease, float t)
		{
			switch (ease) {
			case EaseType.EaseInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case EaseType.EaseInCubic: return t * t * t;
			case EaseType.EaseInQuart: return t * t * t * t;
			case EaseType.EaseInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
			case EaseType.EaseInOutCirc:
				return t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2 : ((float)Math.Sqrt(1 - (2 - 2 * t) * (2 - 2 * t)) + 1) / 2;
			case EaseType.EaseOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			default: return t;
			}
		}
	}
}

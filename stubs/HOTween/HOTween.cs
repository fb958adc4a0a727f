// Stand-in for the HOTween tweening library (Holoville.HOTween): moves a target's Vector3 properties over scaled time.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween {
	public enum EaseType { EaseOutQuad, Linear }

	public enum CallbackType { OnComplete }

	public class TweenParms {
		internal readonly List<KeyValuePair<string, Vector3>> props = new List<KeyValuePair<string, Vector3>>();
		internal EaseType ease = EaseType.EaseOutQuad;

		public TweenParms Prop(string propName, object endValue) {
			// Every end value is cast to Vector3 here, whereas HOTween also tweens properties of
			// other types, such as float or Color.
			props.Add(new KeyValuePair<string, Vector3>(propName, (Vector3)endValue));
			return this;
		}

		public TweenParms Ease(EaseType easeType) {
			ease = easeType;
			return this;
		}
	}

	public class Tweener {
		internal UnityEngine.Object target;
		internal float duration, elapsed;
		internal EaseType ease;
		internal readonly List<PropertyInfo> properties = new List<PropertyInfo>();
		internal readonly List<Vector3> starts = new List<Vector3>(), ends = new List<Vector3>();
		internal Action onComplete;

		public Tweener ApplyCallback(CallbackType callbackType, Action callback) {
			// The callback type is ignored and any callback becomes the completion one, unlike
			// HOTween, which keeps a callback for each type.
			onComplete = callback;
			return this;
		}

		// Returns true once the tween has ended.
		internal bool Advance(float deltaTime) {
			elapsed += deltaTime;
			float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
			float eased = ease == EaseType.Linear ? t : t * (2 - t);
			for (int i = 0; i < properties.Count; i++) {
				properties[i].SetValue(target, t >= 1 ? ends[i] : starts[i] + (ends[i] - starts[i]) * eased);
			}
			if (t < 1) return false;
			if (onComplete != null) onComplete();
			return true;
		}
	}

	public static class HOTween {
		static readonly List<Tweener> tweens = new List<Tweener>();
		static GameObject runner;

		public static Tweener To(object target, float duration, TweenParms parms) {
			// The tweens advance in the Update of a hidden object kept across levels, made again after a reset.
			if (runner == null) {
				tweens.Clear();
				runner = new GameObject("HOTween");
				runner.AddComponent<HOTweenRunner>();
				UnityEngine.Object.DontDestroyOnLoad(runner);
			}
			Tweener tween = new Tweener { target = (UnityEngine.Object)target, duration = duration, ease = parms.ease };
			foreach (KeyValuePair<string, Vector3> prop in parms.props) {
				PropertyInfo property = target.GetType().GetProperty(prop.Key);
				tween.properties.Add(property);
				tween.starts.Add((Vector3)property.GetValue(target));
				tween.ends.Add(prop.Value);
			}
			tweens.Add(tween);
			return tween;
		}

		// A tween whose target is destroyed is dropped.
		internal static void Update() {
			foreach (Tweener tween in tweens.ToArray()) {
				if (tween.target == null || tween.Advance(Time.deltaTime)) tweens.Remove(tween);
			}
		}
	}

	class HOTweenRunner : MonoBehaviour {
		void Update() {
			HOTween.Update();
		}
	}
}

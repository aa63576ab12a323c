// Stand-in for the LeanTween tween library: the calls the scripts make, as real tweens that the
// engine stand-in's frames advance (on scaled time, or unscaled with setUseEstimatedTime).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType { linear, easeInCubic, easeOutCubic, easeInOutQuad }

public class LTDescr
{
	internal GameObject target;
	internal Action<float> apply;
	internal Func<Action<float>> begin;
	internal float duration, delay, elapsed;
	internal bool unscaled, started;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
	public LTDescr setUseEstimatedTime(bool useEstimatedTime) { unscaled = useEstimatedTime; return this; }
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	public LTDescr setDelay(float delay) { this.delay = delay; return this; }

	internal float Eased(float t)
	{
		switch (ease)
		{
			case LeanTweenType.easeInCubic: return t * t * t;
			case LeanTweenType.easeOutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
			case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			default: return t;
		}
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	static LeanTween() { Host.tick += Advance; }

	// The start value is read when the tween begins, after its delay, as the library does.
	static LTDescr Add(GameObject go, float time, Func<Action<float>> begin)
	{
		LTDescr d = new LTDescr { target = go, duration = time, begin = begin };
		tweens.Add(d);
		return d;
	}

	public static LTDescr move(GameObject go, Vector3 to, float time)
	{
		return Add(go, time, () => { Vector3 from = go.transform.position; return t => go.transform.position = t >= 1 ? to : Vector3.Lerp(from, to, t); });
	}

	public static LTDescr moveLocalX(GameObject go, float to, float time)
	{
		return Add(go, time, () => { float from = go.transform.localPosition.x; return t => { Vector3 p = go.transform.localPosition; go.transform.localPosition = new Vector3(from + (to - from) * t, p.y, p.z); }; });
	}

	public static LTDescr moveLocalY(GameObject go, float to, float time)
	{
		return Add(go, time, () => { float from = go.transform.localPosition.y; return t => { Vector3 p = go.transform.localPosition; go.transform.localPosition = new Vector3(p.x, from + (to - from) * t, p.z); }; });
	}

	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		return Add(go, time, () => { Vector3 from = go.transform.localScale; return t => go.transform.localScale = t >= 1 ? to : Vector3.Lerp(from, to, t); });
	}

	public static LTDescr alpha(GameObject go, float to, float time)
	{
		return Add(go, time, () =>
		{
			SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
			// A GameObject without a SpriteRenderer is left untouched here, unlike LeanTween,
			// which also fades the colour of a plain renderer's material.
			float from = sr == null ? 1 : sr.color.a;
			return t => { if (sr != null) sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, from + (to - from) * t); };
		});
	}

	public static LTDescr delayedCall(GameObject go, float delayTime, Action callback)
	{
		return Add(go, 0, () => t => { }).setDelay(delayTime).setOnComplete(callback);
	}

	static void Advance(float unscaledDelta)
	{
		foreach (LTDescr d in tweens.ToList())
		{
			if (d.target == null) { tweens.Remove(d); continue; }
			float dt = d.unscaled ? unscaledDelta : Time.deltaTime;
			if (d.delay > 0) { d.delay -= dt; if (d.delay > 0) continue; dt = -d.delay; }
			if (!d.started) { d.started = true; d.apply = d.begin(); }
			d.elapsed += dt;
			float t = d.duration <= 0 ? 1 : Math.Min(1, d.elapsed / d.duration);
			d.apply(t >= 1 ? 1 : d.Eased(t));
			if (t < 1) continue;
			tweens.Remove(d);
			d.onComplete?.Invoke();
		}
	}
}

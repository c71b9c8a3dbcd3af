// Stand-in for iTween, the tween library the scripts call: written for this project from its
// callers, with only the calls and keys that they use. Each tween is a component on the object it
// moves, so the engine stand-in runs it every frame and it stops with the object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBack, easeInOutBounce, easeInOutElastic }

	public enum LoopType { loop, pingPong }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	bool local, stopped;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;
	LoopType? loop;
	string onComplete;
	GameObject onCompleteTarget;

	/// <summary>Pairs of key and value.</summary>
	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		// A trailing key with no value is dropped here, unlike iTween's own Hash, which logs an
		// error and returns null when it gets an odd number of arguments.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Move, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Scale, false);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Rotate, false);
	}

	/// <summary>Each axis given counts whole turns.</summary>
	public static void RotateBy (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Rotate, true);
	}

	/// <summary>Ends every tween on the object where it stands.</summary>
	public static void Stop (GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween> ()) {
			tween.Finish ();
		}
	}

	/// <summary>
	/// Only the keys read below take effect; others such as delay are ignored here, while iTween's
	/// own tweens wait out a given delay before starting.
	/// </summary>
	static void Launch (GameObject target, Hashtable args, Kind kind, bool byTurns)
	{
		foreach (var running in target.GetComponents<iTween> ()) {
			if (running.kind == kind) {
				running.Finish ();
			}
		}
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = args["islocal"] is bool isLocal && isLocal;
		tween.from = tween.Read ();
		tween.to = new Vector3 (Axis (args, "x", tween.from.x, byTurns), Axis (args, "y", tween.from.y, byTurns), Axis (args, "z", tween.from.z, byTurns));
		var d = tween.to - tween.from;
		var distance = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		tween.duration = args.ContainsKey ("time") ? Number (args["time"])
			: args.ContainsKey ("speed") ? distance / Number (args["speed"]) : 1f;
		tween.ease = args["easetype"] is EaseType easeType ? easeType : EaseType.linear;
		tween.loop = args["looptype"] as LoopType?;
		tween.onComplete = args["OnComplete"] as string;
		tween.onCompleteTarget = args["OnCompleteTarget"] as GameObject ?? target;
	}

	static float Axis (Hashtable args, string key, float start, bool byTurns)
	{
		if (!args.ContainsKey (key)) {
			return start;
		}
		return byTurns ? start + 360f * Number (args[key]) : Number (args[key]);
	}

	static float Number (object value)
	{
		return Convert.ToSingle (value);
	}

	void Update ()
	{
		if (stopped) {
			return;
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : elapsed / duration;
		if (loop == LoopType.loop) {
			t %= 1;
		} else if (loop == LoopType.pingPong) {
			t %= 2;
			t = t > 1 ? 2 - t : t;
		} else if (t > 1) {
			t = 1;
		}
		float e = Ease (ease, t);
		Write (from + new Vector3 ((to.x - from.x) * e, (to.y - from.y) * e, (to.z - from.z) * e));
		if (loop == null && t >= 1) {
			Finish ();
			if (onComplete != null) {
				onCompleteTarget.SendMessage (onComplete);
			}
		}
	}

	void Finish ()
	{
		stopped = true;
		Destroy (this);
	}

	Vector3 Read ()
	{
		switch (kind) {
		case Kind.Move:
			return local ? transform.localPosition : transform.position;
		case Kind.Scale:
			return transform.localScale;
		default:
			return transform.eulerAngles;
		}
	}

	void Write (Vector3 value)
	{
		switch (kind) {
		case Kind.Move:
			if (local) {
				transform.localPosition = value;
			} else {
				transform.position = value;
			}
			break;
		case Kind.Scale:
			transform.localScale = value;
			break;
		default:
			transform.eulerAngles = value;
			break;
		}
	}

	/// <summary>The easing curves, from 0 at t = 0 to 1 at t = 1.</summary>
	static float Ease (EaseType type, float t)
	{
		switch (type) {
		case EaseType.easeInOutBack:
			const float s = 1.70158f * 1.525f;
			return t < 0.5f
				? 2 * t * 2 * t * ((s + 1) * 2 * t - s) / 2
				: ((2 * t - 2) * (2 * t - 2) * ((s + 1) * (2 * t - 2) + s) + 2) / 2;
		case EaseType.easeInOutBounce:
			return t < 0.5f ? (1 - BounceOut (1 - 2 * t)) / 2 : (1 + BounceOut (2 * t - 1)) / 2;
		case EaseType.easeInOutElastic:
			if (t <= 0 || t >= 1) {
				return t <= 0 ? 0 : 1;
			}
			double wave = Math.Sin ((20 * t - 11.125) * (2 * Math.PI / 4.5));
			return (float)(t < 0.5f ? -Math.Pow (2, 20 * t - 10) * wave / 2 : Math.Pow (2, -20 * t + 10) * wave / 2 + 1);
		default:
			return t;
		}
	}

	static float BounceOut (float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1 / d) {
			return n * t * t;
		}
		if (t < 2 / d) {
			t -= 1.5f / d;
			return n * t * t + 0.75f;
		}
		if (t < 2.5f / d) {
			t -= 2.25f / d;
			return n * t * t + 0.9375f;
		}
		t -= 2.625f / d;
		return n * t * t + 0.984375f;
	}
}

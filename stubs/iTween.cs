// Replacement for iTween, written from the game's calls: each tween is an iTween component on the object it moves,
// run by the engine's frame loop and removed when it ends. iTweenPath keeps named paths for MoveTo's "path".
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInOutSine,
		easeOutCirc,
		easeOutBounce,
		easeOutBack,
		easeInBack,
		easeInBounce,
		spring,
		easeInElastic,
		easeOutElastic
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate,
		RotateBy,
		Punch
	}

	Kind kind;
	Hashtable args;
	double startAt;
	bool running;
	float duration;
	Vector3 from;
	Vector3 to;
	Vector3 end;
	Vector3[] path;
	bool[] named = new bool[3];

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped here; iTween instead logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Move);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Scale);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Rotate);
	}

	public static void RotateBy (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.RotateBy);
	}

	public static void PunchScale (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Punch);
	}

	public static void Stop (GameObject target)
	{
		foreach (Component c in target.components.ToArray ())
			if (c is iTween)
				Destroy (c);
	}

	static void Launch (GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.startAt = PlayerLoop.now + tween.Number ("delay", 0f);
	}

	void Update ()
	{
		if (PlayerLoop.now + 1e-6 < startAt)
			return;
		if (!running)
			Begin ();
		LoopType loop = args ["looptype"] is LoopType type ? type : LoopType.none;
		double t = duration > 0f ? (PlayerLoop.now - startAt) / duration : 1.0;
		if (duration <= 0f || (loop == LoopType.none && t >= 1.0 - 1e-6)) {
			Finish (loop == LoopType.none);
			return;
		}
		double cycle = Math.Floor (t);
		float p = (float)(t - cycle);
		if (loop == LoopType.pingPong && cycle % 2 == 1)
			p = 1f - p;
		Apply (p);
	}

	void Begin ()
	{
		running = true;
		from = to = end = Current ();
		if (kind == Kind.Move && args ["path"] is Vector3[] nodes) {
			path = new Vector3[nodes.Length + 1];
			path [0] = from;
			nodes.CopyTo (path, 1);
			end = path [nodes.Length];
		} else {
			Axis (0, "x");
			Axis (1, "y");
			Axis (2, "z");
		}
		if (kind == Kind.Punch)
			end = from;
		duration = args.ContainsKey ("time") ? Number ("time", 1f) : args.ContainsKey ("speed") ? Distance () / Number ("speed", 1f) : 1f;
	}

	void Axis (int i, string key)
	{
		if (!args.ContainsKey (key))
			return;
		named [i] = true;
		float value = Number (key, 0f);
		if (kind == Kind.Rotate) {
			end [i] = value;
			to [i] = from [i] + (float)(((value - from [i]) % 360 + 540) % 360 - 180);
		} else if (kind == Kind.RotateBy)
			end [i] = to [i] = from [i] + value;
		else if (kind == Kind.Punch)
			to [i] = value;
		else
			end [i] = to [i] = value;
	}

	float Distance ()
	{
		if (path == null)
			return (to - from).magnitude;
		float length = 0f;
		for (int i = 1; i < path.Length; i++)
			length += (path [i] - path [i - 1]).magnitude;
		return length;
	}

	void Apply (float p)
	{
		float eased = Ease (p);
		if (path != null)
			Set (Along (eased));
		else if (kind == Kind.Punch)
			Set (from + to * (float)(Math.Sin (4 * Math.PI * p) * (1 - p)));
		else
			Set (from + (to - from) * eased);
	}

	void Finish (bool complete)
	{
		Set (end);
		Destroy (this);
		// Any oncompleteparams entry is not passed; iTween sends it along with the message.
		if (complete && args ["oncomplete"] is string message)
			(args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage (message);
	}

	/// <summary>
	/// Moves along straight segments between the nodes, where iTween follows a curve through them.
	/// </summary>
	Vector3 Along (float fraction)
	{
		float left = fraction * Distance ();
		for (int i = 1; i < path.Length; i++) {
			float step = (path [i] - path [i - 1]).magnitude;
			if (left <= step && step > 0f)
				return path [i - 1] + (path [i] - path [i - 1]) * (left / step);
			left -= step;
		}
		return end;
	}

	Vector3 Current ()
	{
		if (kind == Kind.Move)
			return Local () ? transform.localPosition : transform.position;
		return kind == Kind.Scale || kind == Kind.Punch ? transform.localScale : transform.localEulerAngles;
	}

	void Set (Vector3 value)
	{
		Vector3 v = Current ();
		for (int i = 0; i < 3; i++)
			if (named [i] || path != null)
				v [i] = value [i];
		if (kind == Kind.Move && Local ())
			transform.localPosition = v;
		else if (kind == Kind.Move)
			transform.position = v;
		else if (kind == Kind.Scale || kind == Kind.Punch)
			transform.localScale = v;
		else
			transform.localEulerAngles = v;
	}

	bool Local ()
	{
		return args ["islocal"] is bool local && local;
	}

	float Number (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	float Ease (float t)
	{
		const double back = 1.70158;
		// With no easetype given, motion is linear, where iTween's default is easeOutExpo.
		switch (args ["easetype"] is EaseType type ? type : EaseType.linear) {
		case EaseType.easeInOutSine:
			return (float)((1 - Math.Cos (Math.PI * t)) / 2);
		case EaseType.easeOutCirc:
			return (float)Math.Sqrt (1 - (t - 1) * (t - 1));
		case EaseType.easeOutBounce:
			return Bounce (t);
		case EaseType.easeInBounce:
			return 1f - Bounce (1f - t);
		case EaseType.easeOutBack:
			return (float)(1 + (back + 1) * Math.Pow (t - 1, 3) + back * Math.Pow (t - 1, 2));
		case EaseType.easeInBack:
			return (float)((back + 1) * t * t * t - back * t * t);
		case EaseType.spring:
			return (float)(1 - Math.Cos (4.5 * Math.PI * t) * Math.Exp (-6 * t));
		case EaseType.easeInElastic:
			return t <= 0f ? 0f : (float)(-Math.Pow (2, 10 * t - 10) * Math.Sin ((10 * t - 10.75) * 2 * Math.PI / 3));
		case EaseType.easeOutElastic:
			return t <= 0f ? 0f : (float)(Math.Pow (2, -10 * t) * Math.Sin ((10 * t - 0.75) * 2 * Math.PI / 3) + 1);
		default:
			return t;
		}
	}

	static float Bounce (float t)
	{
		const float k = 7.5625f;
		if (t < 1f / 2.75f)
			return k * t * t;
		if (t < 2f / 2.75f)
			return k * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return k * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return k * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3> ();

	public static Vector3[] GetPath (string requestedName)
	{
		foreach (GameObject go in GameObject.scene)
			foreach (Component c in go.components)
				if (c is iTweenPath p && p.pathName == requestedName)
					return p.nodes.ToArray ();
		Debug.Log ("No path named " + requestedName);
		return null;
	}
}

// Stand-in for iTween, the tweening library that src/ calls and that is not in the repository:
// MoveTo, ScaleTo, RotateTo and Hash, with the keys and ease types that src/ uses. Each tween is a
// behaviour on the tweened object; tweens on one object run side by side.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutBounce, easeInOutCubic }

	public enum LoopType { pingPong }

	Hashtable args;
	string property;
	double begin;
	bool begun;
	Vector3 from, to;

	/// <summary>Keys and values in turn; the keys are case-insensitive.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>"x", "y": the axes not given stay.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position"); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }

	/// <summary>"z", or "rotation" for all three angles.</summary>
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotation"); }

	static void Launch(GameObject target, Hashtable args, string property)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.property = property;
		tween.begin = Engine.Now;
	}

	Vector3 Value
	{
		get { return property == "scale" ? transform.localScale : property == "rotation" ? transform.eulerAngles : transform.position; }
		set
		{
			if (property == "scale") transform.localScale = value;
			else if (property == "rotation") transform.eulerAngles = value;
			else transform.position = value;
		}
	}

	float Number(string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>Waits its delay, then goes from where the object is then to the target over its time.</summary>
	void Update()
	{
		double t = Engine.Now - begin - Number("delay", 0);
		if (t < -1e-6) return;
		if (!begun)
		{
			begun = true;
			from = Value;
			to = args.Contains(property) ? (Vector3)args[property] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float time = Number("time", 1);
		object loop = args["looptype"];
		if (loop != null && loop.ToString().Equals("pingpong", StringComparison.OrdinalIgnoreCase))
		{
			double legs = t / time;
			double part = legs - Math.Floor(legs);
			Value = Lerp(Math.Floor(legs) % 2 == 0 ? part : 1 - part);
			return;
		}
		if (t < time - 1e-6)
		{
			Value = Lerp(t / time);
			return;
		}
		Value = to;
		Destroy(this);
		if (args.Contains("oncomplete")) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
	}

	Vector3 Lerp(double t)
	{
		float e = Ease(args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
		return new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
	}

	/// <summary>spring overshoots and settles; easeOutBounce bounces off the end.</summary>
	static float Ease(EaseType ease, double t)
	{
		double wave = Math.Cos(t * Math.PI * 2.5) * (1 - t) * (1 - t);
		switch (ease)
		{
			case EaseType.spring: return (float)(1 - wave);
			case EaseType.easeOutBounce: return (float)(1 - Math.Abs(wave));
			case EaseType.easeInOutCubic: return (float)(t < 0.5 ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t));
			default: return (float)t;
		}
	}
}

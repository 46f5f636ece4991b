// Stand-in for iTween, the tween library: a small working replacement for the calls that the
// scripts make. It moves, scales and fades frame by frame in scaled time; every ease is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutSine, easeInBack, easeOutBounce, easeInOutSine, easeOutExpo, easeInElastic }

	Hashtable args;
	string kind;
	float elapsed;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, args, "position"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, args, "scale"); }
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, args, "alpha"); }

	static void Add(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	// The alpha, the scale or the position; an alpha stands in x.
	Vector3 Value
	{
		get { return kind == "alpha" ? new Vector3(guiTexture.color.a, 0, 0) : kind == "scale" ? transform.localScale : transform.position; }
		set
		{
			if (kind == "alpha")
				guiTexture.color.a = value.x;
			else if (kind == "scale")
				transform.localScale = value;
			else
				transform.position = value;
		}
	}

	float Arg(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	float Toward(string key, float start, float current, float done)
	{
		return args.ContainsKey(key) ? start + (Arg(key, 0) - start) * done : current;
	}

	void Update()
	{
		float delay = Arg("delay", 0);
		// The tween starts from where the object is when its delay is over.
		if (elapsed <= delay)
			from = Value;
		elapsed += Time.deltaTime;
		if (elapsed <= delay)
			return;
		float done = Math.Min(1, (elapsed - delay) / Arg("time", 1));
		Vector3 value = Value;
		value.x = Toward(kind == "alpha" ? "alpha" : "x", from.x, value.x, done);
		value.y = Toward("y", from.y, value.y, done);
		Value = value;
		if (done == 1)
			enabled = false;
	}
}

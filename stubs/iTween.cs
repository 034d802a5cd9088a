// Stand-in for the iTween plug-in: MoveTo moves the "x", "y" or "z" of the position and FadeTo the
// alpha of the GUITexture colour (else the renderer's material colour), over "time" after "delay",
// in scaled seconds as the frames run. The ease is linear; other keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInExpo, easeOutExpo }

	string part;
	float from, to, time, delay, elapsed;
	bool begun;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		foreach (var axis in new[] { "x", "y", "z" }) if (args.Contains(axis)) Add(target, axis, args);
	}

	public static void FadeTo(GameObject target, Hashtable args) { Add(target, "alpha", args); }

	static void Add(GameObject target, string part, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.part = part;
		tween.to = Convert.ToSingle(args[part]);
		tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1;
		tween.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) { begun = true; from = Value; }
		float k = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		Value = k >= 1 ? to : from + (to - from) * k;
		if (k >= 1) Destroy(this);
	}

	float Value
	{
		get
		{
			var p = transform.position;
			if (part == "alpha") return guiTexture != null ? guiTexture.color.a : renderer.material.color.a;
			return part == "x" ? p.x : part == "y" ? p.y : p.z;
		}
		set
		{
			var p = transform.position;
			if (part == "x") p.x = value; else if (part == "y") p.y = value; else p.z = value;
			if (part != "alpha") { transform.position = p; return; }
			if (guiTexture != null) { var c = guiTexture.color; c.a = value; guiTexture.color = c; }
			else { var c = renderer.material.color; c.a = value; renderer.material.color = c; }
		}
	}
}

// Stand-in for the iTween tweening library: a small working replacement with only the calls the
// game makes. A tween runs over its "time" after its "delay" (scaled time), ends exactly on its
// target, and sends "oncomplete" to "oncompletetarget" (or its own object) when it ends. MoveFrom
// and FadeFrom jump to the given value and go back to where the object was. Keys are read without
// regard to case. A new tween of the same kind on an object replaces the running one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeOutCubic }

	static readonly List<iTween> running = new List<iTween>();

	GameObject target;
	string kind;
	bool local, hasX, hasY, hasZ;
	Vector3 from, to;
	float delay, time, elapsed;
	bool begun, fixedStart;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "move", args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fade", args, true); }

	static float number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Launch(GameObject target, string kind, Hashtable args, bool fromGiven)
	{
		running.RemoveAll(t => t.target == target && t.kind == kind);
		iTween t = new iTween();
		t.target = target;
		t.kind = kind;
		t.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		t.delay = number(args, "delay", 0);
		t.time = number(args, "time", 1);
		t.oncomplete = args["oncomplete"] as string;
		t.oncompletetarget = args["oncompletetarget"] as GameObject;
		t.hasX = args.ContainsKey("x") || kind == "fade";
		t.hasY = args.ContainsKey("y");
		t.hasZ = args.ContainsKey("z");
		Vector3 given = kind == "fade" ? new Vector3(number(args, "alpha", 0), 0, 0) : new Vector3(number(args, "x", 0), number(args, "y", 0), number(args, "z", 0));
		if (fromGiven)
		{
			t.to = t.read();
			t.from = t.merge(t.to, given);
			t.apply(t.from);
			t.fixedStart = true;
		}
		else
		{
			t.to = given;
		}
		running.Add(t);
	}

	Vector3 merge(Vector3 current, Vector3 given)
	{
		return new Vector3(hasX ? given.x : current.x, hasY ? given.y : current.y, hasZ ? given.z : current.z);
	}

	Vector3 read()
	{
		Transform t = target.transform;
		if (kind == "scale") return t.localScale;
		if (kind == "move") return local ? t.localPosition : t.position;
		GUITexture g = target.guiTexture;
		return new Vector3(g ? g.color.a : target.renderer ? target.renderer.material.color.a : 1, 0, 0);
	}

	void apply(Vector3 v)
	{
		Transform t = target.transform;
		if (kind == "scale") t.localScale = v;
		else if (kind == "move" && local) t.localPosition = v;
		else if (kind == "move") t.position = v;
		else if (target.guiTexture) target.guiTexture.color = new Color(target.guiTexture.color.r, target.guiTexture.color.g, target.guiTexture.color.b, v.x);
		else if (target.renderer) target.renderer.material.color = new Color(1, 1, 1, v.x);
	}

	internal static void step(float dt)
	{
		foreach (iTween t in running.ToArray())
		{
			if (!t.target)
			{
				running.Remove(t);
				continue;
			}
			t.elapsed += dt;
			if (t.elapsed < t.delay) continue;
			if (!t.begun && !t.fixedStart)
			{
				t.from = t.read();
				t.to = t.merge(t.from, t.to);
			}
			t.begun = true;
			float p = t.time <= 0 ? 1 : Mathf.Clamp01((t.elapsed - t.delay) / t.time);
			float eased = 1 - (1 - p) * (1 - p) * (1 - p);
			t.apply(p >= 1 ? t.to : t.from + (t.to - t.from) * eased);
			if (p < 1) continue;
			running.Remove(t);
			if (t.oncomplete != null) (t.oncompletetarget ?? t.target).SendMessage(t.oncomplete);
		}
	}

	internal static void clear() { running.Clear(); }
}

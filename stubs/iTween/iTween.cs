// Stand-in for the iTween tweening library (the asset can't be had here): each call adds an
// iTween component to its target, which runs the tween on game time in its own Update (so a tween
// on an inactive object waits). Arguments come in a Hash with case-insensitive keys: time (1 s),
// delay, islocal, easetype (linear, easeOutQuad, easeInQuad, easeInOutQuad; else easeOutExpo),
// looptype (none, loop, pingPong), onupdate (ValueTo) and oncomplete (sent with SendMessage).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { MoveTo, ScaleBy, PunchScale, RotateTo, RotateBy, ValueTo }

	Kind kind;
	Hashtable args;
	float time = 1f;
	float delayLeft;
	string ease = "easeOutExpo";
	string loop = "none";
	bool isLocal;

	bool begun, stopped, backward;
	float elapsed;
	float[] from = new float[3];
	float[] to = new float[3];
	bool[] axes = new bool[3];
	bool ints;

	static readonly string[] axisNames = { "x", "y", "z" };

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		if (args.Length % 2 != 0)
			Debug.LogError("iTween.Hash: odd number of arguments");
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i].ToString()] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveTo); }

	// x, y, z multiply the local scale (1 where not given).
	public static void ScaleBy(GameObject target, Hashtable args) { Launch(target, args, Kind.ScaleBy); }

	// x, y, z are added to the scale and wobble back to the start scale over the time.
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, Kind.PunchScale); }

	// x, y, z are euler angles, reached the short way round.
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateTo); }

	// x, y, z are whole turns (1 = 360 degrees).
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateBy); }

	// from, to: onupdate gets the current value (an int where both are ints).
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.ValueTo); }

	// Removes every tween on the object, where it stands.
	public static void Stop(GameObject target)
	{
		if (target == null) return;
		foreach (iTween t in target.GetComponents<iTween>())
			t.Kill();
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null) return;
		// A new tween of the same kind replaces the older one.
		foreach (iTween old in target.GetComponents<iTween>())
			if (!old.stopped && Group(old.kind) == Group(kind)) old.Kill();
		iTween t = target.AddComponent<iTween>();
		t.Setup(kind, args ?? Hash());
	}

	static int Group(Kind k)
	{
		switch (k)
		{
		case Kind.MoveTo: return 0;
		case Kind.ScaleBy:
		case Kind.PunchScale: return 1;
		case Kind.RotateTo:
		case Kind.RotateBy: return 2;
		default: return 3;
		}
	}

	void Setup(Kind kind, Hashtable args)
	{
		this.kind = kind;
		this.args = args;
		time = GetFloat("time", 1f);
		delayLeft = GetFloat("delay", 0f);
		object o = Get("easetype");
		if (o != null) ease = o.ToString();
		o = Get("looptype");
		if (o != null) loop = o.ToString();
		o = Get("islocal");
		isLocal = o is bool && (bool)o;
	}

	void Kill()
	{
		if (stopped) return;
		stopped = true;
		Destroy(this);
	}

	void Update()
	{
		if (stopped) return;
		float dt = Time.deltaTime;
		if (delayLeft > 0f)
		{
			delayLeft -= dt;
			if (delayLeft > 0f) return;
			dt = -delayLeft;
			delayLeft = 0f;
		}
		if (!begun)
		{
			begun = true;
			Begin();
		}
		elapsed += dt;
		bool looping = Is(loop, "loop") || Is(loop, "pingPong");
		if (time <= 0f || (elapsed >= time && !looping))
		{
			Finish();
			return;
		}
		while (elapsed >= time)
		{
			elapsed -= time;
			if (Is(loop, "pingPong")) backward = !backward;
		}
		float p = elapsed / time;
		if (backward) p = 1f - p;
		Apply(p);
	}

	// Takes the start values when the tween starts (after its delay).
	void Begin()
	{
		switch (kind)
		{
		case Kind.MoveTo:
			from = A(isLocal ? transform.localPosition : transform.position);
			to = (float[])from.Clone();
			for (int i = 0; i < 3; i++)
			{
				object o = Get(axisNames[i]);
				axes[i] = o != null;
				if (o != null) to[i] = Convert.ToSingle(o);
			}
			break;
		case Kind.ScaleBy:
			from = A(transform.localScale);
			for (int i = 0; i < 3; i++)
			{
				object o = Get(axisNames[i]);
				axes[i] = o != null;
				to[i] = from[i] * (o != null ? Convert.ToSingle(o) : 1f);
			}
			break;
		case Kind.PunchScale:
			from = A(transform.localScale);
			for (int i = 0; i < 3; i++)
				to[i] = GetFloat(axisNames[i], 0f);
			break;
		case Kind.RotateTo:
		case Kind.RotateBy:
			from = A(isLocal ? transform.localEulerAngles : transform.eulerAngles);
			for (int i = 0; i < 3; i++)
			{
				object o = Get(axisNames[i]);
				if (o == null) to[i] = from[i];
				else if (kind == Kind.RotateBy) to[i] = from[i] + Convert.ToSingle(o) * 360f;
				else to[i] = from[i] + ShortAngle(from[i], Convert.ToSingle(o));
			}
			break;
		case Kind.ValueTo:
			object f = Get("from"), t = Get("to");
			ints = f is int && t is int;
			from[0] = f != null ? Convert.ToSingle(f) : 0f;
			to[0] = t != null ? Convert.ToSingle(t) : 0f;
			break;
		}
	}

	// p: how far along (0..1) before easing.
	void Apply(float p)
	{
		float e = Ease(p);
		switch (kind)
		{
		case Kind.MoveTo:
			float[] pos = A(isLocal ? transform.localPosition : transform.position);
			for (int i = 0; i < 3; i++)
				if (axes[i]) pos[i] = Lerp(from[i], to[i], e);
			if (isLocal) transform.localPosition = V(pos);
			else transform.position = V(pos);
			break;
		case Kind.ScaleBy:
			float[] scale = A(transform.localScale);
			for (int i = 0; i < 3; i++)
				if (axes[i]) scale[i] = Lerp(from[i], to[i], e);
			transform.localScale = V(scale);
			break;
		case Kind.PunchScale:
			// A wobble that dies out: back at the start scale when p is 1.
			float w = p >= 1f ? 0f : Mathf.Sin(p * Mathf.PI * 4f) * (1f - p);
			transform.localScale = new Vector3(from[0] + to[0] * w, from[1] + to[1] * w, from[2] + to[2] * w);
			break;
		case Kind.RotateTo:
		case Kind.RotateBy:
			Vector3 euler = new Vector3(Lerp(from[0], to[0], e), Lerp(from[1], to[1], e), Lerp(from[2], to[2], e));
			if (isLocal) transform.localEulerAngles = euler;
			else transform.eulerAngles = euler;
			break;
		case Kind.ValueTo:
			float v = Lerp(from[0], to[0], e);
			object onUpdate = Get("onupdate");
			if (onUpdate != null)
			{
				object value = ints ? (object)(int)Math.Round(v) : v;
				gameObject.SendMessage(onUpdate.ToString(), value);
			}
			break;
		}
	}

	// Sets the exact end value, sends oncomplete and removes the tween.
	void Finish()
	{
		Apply(1f);
		stopped = true;
		object onComplete = Get("oncomplete");
		if (onComplete != null) gameObject.SendMessage(onComplete.ToString());
		Destroy(this);
	}

	float Ease(float t)
	{
		if (t <= 0f) return 0f;
		if (t >= 1f) return 1f;
		if (Is(ease, "linear")) return t;
		if (Is(ease, "easeOutQuad")) return 1f - (1f - t) * (1f - t);
		if (Is(ease, "easeInQuad")) return t * t;
		if (Is(ease, "easeInOutQuad")) return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
		return 1f - Mathf.Pow(2f, -10f * t);
	}

	// Exactly b at the end, so a finished tween lands on its target.
	static float Lerp(float a, float b, float e)
	{
		return e >= 1f ? b : a + (b - a) * e;
	}

	// The signed turn from a to b, the short way round (-180..180).
	static float ShortAngle(float a, float b)
	{
		float d = (b - a) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	static bool Is(string value, string name)
	{
		return string.Equals(value, name, StringComparison.OrdinalIgnoreCase);
	}

	object Get(string key)
	{
		if (args.ContainsKey(key)) return args[key];
		foreach (DictionaryEntry entry in args)
			if (Is(entry.Key.ToString(), key)) return entry.Value;
		return null;
	}

	float GetFloat(string key, float otherwise)
	{
		object o = Get(key);
		return o != null ? Convert.ToSingle(o) : otherwise;
	}

	static float[] A(Vector3 v) { return new float[] { v.x, v.y, v.z }; }

	static Vector3 V(float[] a) { return new Vector3(a[0], a[1], a[2]); }
}

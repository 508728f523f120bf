// Stand-in for iTween, the tweening library the game's scripts call: Hash, MoveTo, ScaleTo, RotateTo
// and RotateBy. Each tween is a component on the tweened object that eases linearly over "time"
// seconds (1 when not given) after "delay", changes only the axes given, and at its end sets the exact
// end value and sends "oncomplete" to "oncompletetarget" (the tweened object when not given).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Scale, Rotate, RotateBy }

	Kind kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);

	/// <summary>Always in local scale.</summary>
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args);

	/// <summary>The amounts are fractions of a full turn, added to the current angles.</summary>
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, Kind.RotateBy, args);

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	bool Local => kind == Kind.Scale || args["islocal"] is true;

	Vector3 Current
	{
		get => kind == Kind.Scale ? transform.localScale
			: kind == Kind.Move ? (Local ? transform.localPosition : transform.position)
			: Local ? transform.localEulerAngles : transform.eulerAngles;
		set
		{
			if (kind == Kind.Scale) transform.localScale = value;
			else if (kind == Kind.Move && Local) transform.localPosition = value;
			else if (kind == Kind.Move) transform.position = value;
			else if (Local) transform.localEulerAngles = value;
			else transform.eulerAngles = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			from = Current;
			to = kind == Kind.RotateBy
				? from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0)) * 360
				: new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float t = time > 0 ? (elapsed - delay) / time : 1;
		if (t < 1)
		{
			Current = kind == Kind.Rotate
				? new Vector3(Mathf.LerpAngle(from.x, to.x, t), Mathf.LerpAngle(from.y, to.y, t), Mathf.LerpAngle(from.z, to.z, t))
				: new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t));
			return;
		}
		Current = to;
		Destroy(this);
		if (args["oncomplete"] is string message)
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
	}
}

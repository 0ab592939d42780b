// Stand-in for iTween: a component added to its target that scales or rotates it over time, with loops.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Imitates iTween by adding a component to the target that blends its local scale or Euler
/// rotation linearly each frame, ignoring any easetype argument, unlike iTween, whose default ease
/// is not linear.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	public enum EaseType { linear }

	bool rotating;
	Vector3 from, to;
	float time, elapsed;
	LoopType loopType;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool rotating)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.rotating = rotating;
		tween.from = rotating ? target.transform.localRotation.eulerAngles : target.transform.localScale;
		if (rotating && tween.from.z > 180)
			tween.from.z -= 360;
		tween.to = new Vector3(Value(args, "x", tween.from.x), Value(args, "y", tween.from.y), Value(args, "z", tween.from.z));
		tween.time = args.ContainsKey("time") ? Value(args, "time", 1)
			: args.ContainsKey("speed") ? Vector3.Distance(tween.from, tween.to) / Value(args, "speed", 1) : 1;
		tween.loopType = args.ContainsKey("loopType") ? (LoopType)args["loopType"] : LoopType.none;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
	}

	static float Value(Hashtable args, string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Set(float t)
	{
		Vector3 v = to * t + from * (1 - t);
		if (rotating)
			transform.localRotation = Quaternion.Euler(v);
		else
			transform.localScale = v;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < time)
		{
			Set(elapsed / time);
			return;
		}
		Set(1);
		if (loopType == LoopType.none)
		{
			Destroy(this);
			if (!string.IsNullOrEmpty(oncomplete))
				oncompletetarget.SendMessage(oncomplete, null);
			return;
		}
		elapsed = 0;
		if (loopType == LoopType.pingPong)
		{
			Vector3 turn = from;
			from = to;
			to = turn;
		}
	}
}

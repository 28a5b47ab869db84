// Stand-in for the iTween plug-in: a small working replacement of Hash and MoveTo, which Menu_Main
// uses to slide its buttons in.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;
	bool easeOutBack;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Moves the target to "x" ("y", "z" when given) over "time" seconds of scaled time,
	/// "linear" or "easeOutBack"; a new MoveTo replaces the one running.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		Vector3 p = target.transform.position;
		tween.from = p;
		tween.to = new Vector3(Get(args, "x", p.x), Get(args, "y", p.y), Get(args, "z", p.z));
		tween.duration = Get(args, "time", 1);
		tween.easeOutBack = (string)args["easeType"] == "easeOutBack";
		tween.elapsed = 0;
		tween.enabled = true;
	}

	static float Get(Hashtable args, string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(elapsed / duration, 1);
		// easeOutBack passes the value, then comes back to it.
		if (easeOutBack) t = (t - 1) * (t - 1) * (2.70158f * (t - 1) + 1.70158f) + 1;
		transform.position = from + (to - from) * t;
		if (elapsed >= duration)
		{
			transform.position = to;
			enabled = false;
		}
	}
}

// Stand-in for the iTween tweening library: a small working replacement with only the keys and
// members the scripts use. Each tween is an iTween on its target, eased frame by frame in Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutBounce }
	public enum LoopType { pingPong }

	Hashtable args;
	bool scale;
	Vector3 from, to;
	int begin, frames;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { target.AddComponent<iTween>().args = args; }

	public static void ScaleTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = true;
	}

	public static void Stop (GameObject target) {
		while (target.GetComponent<iTween>() != null) Destroy(target.GetComponent<iTween>());
	}

	float Get (string key, float fallback) { return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback; }

	void Start () {
		from = scale ? transform.localScale : transform.position;
		to = new Vector3(Get("x", from.x), Get("y", from.y), from.z);
		begin = Time.frameCount + Engine.Frames(Get("delay", 0));
		frames = Engine.Frames(Get("time", 1));
	}

	void Update () {
		if (Time.frameCount <= begin) return;
		bool done = Time.frameCount - begin >= frames;
		float p = (Time.frameCount - begin) / (float)frames;
		// Any other or missing easetype eases linearly here, whereas iTween defaults to
		// easeOutExpo.
		if (EaseType.easeOutBounce.Equals(args["easetype"])) p = Bounce(p);
		Vector3 v = done ? to : new Vector3(from.x + (to.x - from.x) * p, from.y + (to.y - from.y) * p, from.z);
		if (scale) transform.localScale = v; else transform.position = v;
		if (!done) return;
		if (LoopType.pingPong.Equals(args["looptype"])) {
			to = from;
			from = v;
			begin = Time.frameCount;
			return;
		}
		Destroy(this);
		if (args.Contains("oncomplete")) ((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"], null);
	}

	static float Bounce (float p) {
		if (p < 1 / 2.75f) return 7.5625f * p * p;
		if (p < 2 / 2.75f) return 7.5625f * (p -= 1.5f / 2.75f) * p + .75f;
		if (p < 2.5f / 2.75f) return 7.5625f * (p -= 2.25f / 2.75f) * p + .9375f;
		return 7.5625f * (p -= 2.625f / 2.75f) * p + .984375f;
	}
}

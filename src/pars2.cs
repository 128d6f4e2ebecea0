/*
 * Moves the object named par3 along three linear one-second legs, chained through oncomplete.
 * After a half-second delay it goes to (-5.6, 1.33), then to (5.98, 1.18), then to (-6.91, 4.2),
 * where it stops.
 */
using UnityEngine;

public class pars2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("par3"), iTween.Hash("x", -5.6f, "y", 1.33f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "secondmove", "oncompletetarget", gameObject));
		
	}

	/// <summary>
	/// Called by the first tween's oncomplete.
	/// </summary>
	void secondmove() {
		iTween.MoveTo(GameObject.Find("par3"), iTween.Hash("x", 5.98f, "y",1.18f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "thirdmove", "oncompletetarget", gameObject));
	}

	void thirdmove() {
		iTween.MoveTo(GameObject.Find("par3"), iTween.Hash("x", -6.91f, "y", 4.2f, "time", 1f, "easetype", iTween.EaseType.linear));
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}

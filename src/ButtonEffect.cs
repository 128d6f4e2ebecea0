using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	// A looping pulse on this object, until iTween.Stop ends it.
	protected void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}

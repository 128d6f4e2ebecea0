using UnityEngine;

public class Logo : MonoBehaviour {
	// Shows the logo for 2 s, then brings in the menu as MainMenuScene's later passes do at once.
	public void StartLogo () {
		Invoke("EndLogo", 2f);
	}

	void EndLogo () {
		GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
		FindObjectOfType<MainMenuScene>().StartMenuObjects();
	}
}

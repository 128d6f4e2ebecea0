/*
 * Starts the background music if it is not already playing. On the first entry it starts the logo
 * sequence; on later entries it puts the main menu at the origin and bounces two buttons into
 * place. The remaining methods are callbacks: btndown plays a click sound, playup loads Scene3,
 * and rateusup calls the rate-us service.
 */
using UnityEngine;

public class MainMenuScene : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		if(!(GameObject.Find ("BgSound").GetComponent<AudioSource>().isPlaying)){
			GameObject.Find ("BgSound").GetComponent<AudioSource>().Play();
		}

		// The flag is set to true right after the logo starts, so every later entry to this scene
		// takes the else branch.
		if(!(GameManager.Instance.b_IsFirstTime )){
			GameManager.Instance.b_IsFirstTime = true;
			GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
		}else {
			GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
			StartMenuObjects();
		}
		Screen.fullScreen = false;
	}
	
	void btn(){
		GameObject.Find("play").AddComponent<ButtonEffect>();
		GameObject.Find("rateus").AddComponent<ButtonEffect>();
	}
	
	void btndown(){
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
	}
	
	void playup(){
		Application.LoadLevel("Scene3");
	}
	
	void rateusup(){
		TsAdsManager.RateUs();
		Debug.Log("rate us");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void StartMenuObjects() {
		iTween.MoveTo(GameObject.Find("btn1"),iTween.Hash("x",1.872089f,"y",-2.59f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		// oncomplete calls btn on this object once btn2 lands, so ButtonEffect is added only after
		// the one-second bounce.
		iTween.MoveTo(GameObject.Find("btn2"),iTween.Hash("x",-1.59868f,"y",-2.615706f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","btn","oncompletetarget",gameObject));
	}
}

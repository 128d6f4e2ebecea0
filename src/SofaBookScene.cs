/*
 * Runs a matching round. It shows a random sample sofa and enables only the sofa button whose
 * sprite matches it. Tapping that sofa enables the nine books and gives them that sofa's sprite
 * set. Tapping a book disables it, and books 1, 5, 7 and 9 also show a tick and raise counter. On
 * the fourth tick, backscene runs after a short delay and returns to Scene3.
 * GameManager.Instance.Scene2 is cleared when the scene starts and set again by backscene.
 */
using UnityEngine;

public class SofaBookScene : MonoBehaviour {
	/// <summary>
	/// Number of ticked books; it starts at 0 for each new instance and is only read by the check
	/// in bookbtn.
	/// </summary>
	private int counter;
	// Use this for initialization
	void Start () {
		// Cleared on entry; backscene sets it back to true when the round ends.
		GameManager.Instance.Scene2 = false;
		// Random.Range with int arguments excludes the upper bound, so this picks 1, 2 or 3; for
		// example, 2 gives the sprite named "sofa2".
		GameObject.Find("samplesofa").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("samplesofa").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("sofa"+Random.Range(1,4)));
		for(int i = 1;i<=3;i++){
			// Sprite ids are compared, not object names, so every sofa showing the same sprite as
			// the sample is enabled and gets the scale effect.
			if(GameObject.Find("samplesofa").GetComponent<tk2dSprite>().spriteId.Equals(GameObject.Find("sofa"+i).GetComponent<tk2dSprite>().spriteId)){
				GameObject.Find("sofa"+i).GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("sofa"+i).AddComponent<ScaleBtnEffect>();
			}
		}

		// Books stay unclickable until a sofa is tapped, because sofadown is the only place that
		// enables them.
		for(int i = 1;i<=9;i++){
			GameObject.Find("book"+i).GetComponent<tk2dButton>().enabled = false;
		}
		// Shown each time the scene starts.
		TsAdsManager.ShowUnityAd();
	}
	
	/// <summary>
	/// num is the sofa index. Any value makes all books white and clickable, but only 1, 2 or 3
	/// also swaps the sprites and disables that sofa.
	/// </summary>
	void sofadown(int num){
		for(int i = 1;i<=9;i++){
			// Alpha 1 with white makes each book fully visible and clears any earlier tint.
			GameObject.Find("book"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("book"+i).GetComponent<tk2dButton>().enabled = true;
		}
		if(num == 1){
			GameObject.Find("sofa1").GetComponent<tk2dButton>().enabled = false;
			// Halts any iTween running on sofa1 so it stays still once chosen.
			iTween.Stop(GameObject.Find("sofa1"));
			// Each case assigns the nine books a fixed list of sprite names taken from the same
			// collection.
			GameObject.Find("book1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0037_Hue_Saturation-5-copy-28"));
			GameObject.Find("book2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0036_Hue_Saturation-5-copy-27"));
			GameObject.Find("book3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0035_Hue_Saturation-5-copy-26"));
			GameObject.Find("book4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0034_Hue_Saturation-5-copy-25"));
			GameObject.Find("book5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0033_Hue_Saturation-5-copy-24"));
			GameObject.Find("book6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0032_Hue_Saturation-5-copy-23"));
			GameObject.Find("book7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0031_Hue_Saturation-5-copy-22"));
			GameObject.Find("book8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0030_Hue_Saturation-5-copy-21"));
			GameObject.Find("book9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0029_Hue_Saturation-5-copy-3"));
		}
		if(num == 2){
			GameObject.Find("sofa2").GetComponent<tk2dButton>().enabled = false;
			// Same steps as the num == 1 case, for sofa2 and its own nine sprites.
			iTween.Stop(GameObject.Find("sofa2"));
			GameObject.Find("book1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0047_Hue_Saturation-6-copy-8"));
			GameObject.Find("book2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0046_Hue_Saturation-6-copy-7"));
			GameObject.Find("book3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0045_Hue_Saturation-6-copy-6"));
			GameObject.Find("book4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0044_Hue_Saturation-6-copy-5"));
			GameObject.Find("book5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0043_Hue_Saturation-6-copy-4"));
			GameObject.Find("book6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0042_Hue_Saturation-6-copy-3"));
			GameObject.Find("book7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0041_Hue_Saturation-6-copy-2"));
			GameObject.Find("book8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0040_Hue_Saturation-6-copy"));
			GameObject.Find("book9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0039_Hue_Saturation-6"));
		}
		if(num == 3){
			GameObject.Find("sofa3").GetComponent<tk2dButton>().enabled = false;
			// Same steps again, for sofa3.
			iTween.Stop(GameObject.Find("sofa3"));
			GameObject.Find("book1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0028_Hue_Saturation-5-copy-11"));
			GameObject.Find("book2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0027_Hue_Saturation-5-copy-10"));
			GameObject.Find("book3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0026_Hue_Saturation-5-copy-9"));
			GameObject.Find("book4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0025_Hue_Saturation-5-copy-8"));
			GameObject.Find("book5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0024_Hue_Saturation-5-copy-7"));
			GameObject.Find("book6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0023_Hue_Saturation-5-copy-6"));
			GameObject.Find("book7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0022_Hue_Saturation-5-copy-5"));
			GameObject.Find("book8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0021_Hue_Saturation-5-copy-4"));
			GameObject.Find("book9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("book9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-2_0020_Hue_Saturation-5-copy-2"));
		}
	}
	
	/// <summary>
	/// num is the book index. Only books 1, 5, 7 and 9 show a tick and raise counter. Book 2 only
	/// disables itself and plays the click, and books 3, 4, 6 and 8 just disable themselves
	/// silently.
	/// </summary>
	void bookbtn(int num){
		if(num == 1){
			GameObject.Find("tick1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			// Disabling the button stops the same book from being counted again until sofadown
			// re-enables all nine books.
			GameObject.Find("book1").GetComponent<tk2dButton>().enabled = false;
			counter++;
			GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		}
		
		if(num == 2){
			GameObject.Find("book2").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		}
		if(num == 3){
			GameObject.Find("book3").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 4){
			GameObject.Find("book4").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 5){
			GameObject.Find("tick5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("book5").GetComponent<tk2dButton>().enabled = false;
			counter++;
			GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		}
		if(num == 6){
			GameObject.Find("book6").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 7){
			GameObject.Find("tick7").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("book7").GetComponent<tk2dButton>().enabled = false;
			counter++;
			GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		}
		if(num == 8){
			GameObject.Find("book8").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 9){
			GameObject.Find("tick9").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("book9").GetComponent<tk2dButton>().enabled = false;
			counter++;
			GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		}
		// Exact equality: the fourth tick, for example books 1, 5, 7 and 9 in any order, schedules
		// backscene.
		if(counter == 4){
			// Invoke calls backscene by name on this component after 0.3 seconds.
			Invoke("backscene",0.3f);
		}
	}
	
	/// <summary>
	/// Prepares an AdMob interstitial, loads Scene3, and restores the Scene2 flag that Start
	/// cleared.
	/// </summary>
	void backscene(){
		TsAdsManager.InitializeAdmobInterstitial();
		Application.LoadLevel("Scene3");
		GameManager.Instance.Scene2 = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
}

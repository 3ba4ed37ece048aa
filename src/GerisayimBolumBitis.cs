/*
 * Counts a level timer down each frame into a mm:ss label and, once it reaches 0.9 seconds or
 * less, clears the label, hides PatrolMartha, records progress and shows SplashScreen.
 */
using UnityEngine;
using UnityEngine.UI;

public class GerisayimBolumBitis : MonoBehaviour {

	GameObject BitisButtonlariPanel;
	Button DevamButtonu;
	Toggle SettingButton;
	public Text GeriSayimText;
	public float BolumZamanSiniri;
	public int LevelSelectButtonIndex;
	public  GameObject SplashScreen;
	public GameObject PatrolMartha;

	
	// Update is called once per frame
	void Update () {
		BolumZamanSiniri -= Time.deltaTime;
		if (BolumZamanSiniri > 0.9f) {
			// Minutes and seconds are floored separately, e.g. 125.4 gives "02:05".
			GeriSayimText.text = Mathf.Floor(BolumZamanSiniri /60).ToString("00")+":"+ Mathf.Floor(BolumZamanSiniri%60).ToString("00");
		}
		// The timer keeps decreasing, so this branch repeats on every later frame.
		if (BolumZamanSiniri <= 0.9f) {
			GeriSayimText.text = string.Empty;

			BolumGec ();
		}
	}
	void BolumGec(){
		PatrolMartha.SetActive (false);

		// The scene index picks the save key (0–9, 11–20, 21–30); other indices save nothing, and
		// a stored level is only raised, never lowered.
		if (Application.loadedLevel >= 0 && Application.loadedLevel <= 9) {
			if(LevelSelectButtonIndex >= PlayerPrefs.GetInt("CurrentLevel")){PlayerPrefs.SetInt("CurrentLevel" , LevelSelectButtonIndex);}
		} else if(Application.loadedLevel >= 11 && Application.loadedLevel <= 20) {
			if(LevelSelectButtonIndex >= PlayerPrefs.GetInt("KabusCurrentLevel")){PlayerPrefs.SetInt("KabusCurrentLevel" , LevelSelectButtonIndex);}
		} else if(Application.loadedLevel >= 21 && Application.loadedLevel <= 30) {
			if(LevelSelectButtonIndex >= PlayerPrefs.GetInt("KacisCurrentLevel")){PlayerPrefs.SetInt("KacisCurrentLevel" , LevelSelectButtonIndex);}

		}//Oyun Kaydı
		SplashScreen.SetActive (true);
	}
}

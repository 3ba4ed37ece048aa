/*
 * Gates leaving an escape level on a count of collected objects kept in a static field that every
 * instance shares and Start resets. When BolumuGec is called with enough found, it either records
 * progress and shows the splash screen at once with the game paused, or first swaps objects and
 * waits GecikmeDelayTime seconds before doing the same without pausing. Too few found shows a
 * localized error for 5 seconds, and Update mirrors the count in a UI text found by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class KacisBolumleriItemGecme : MonoBehaviour {

	GameObject BitisButtonlariPanel;
	Button DevamButtonu;
	public string HataMesajiString;
	private string HataMesajı;
	bool HataMesajıGoster;
	public int GerekliObjeSayisi;
	public static int BulunanObjeSayisi;
	public Font myFont;
	public int LevelSelectButtonIndex;
	public GameObject SplashScreen;
	public bool GecikmeVarMi;
	public int GecikmeDelayTime;
	public GameObject[] Kapatilacaklar;
	public GameObject GecikmeAcilacakObject;
	// Use this for initialization
	void Start () {
		// Reset here because the static count would otherwise carry over from a previous load of
		// the scene.
		BulunanObjeSayisi = 0;
		// A blank key falls back to a fixed default message key.
		if (HataMesajiString != string.Empty) {
			HataMesajı = Language.Get (HataMesajiString);
		} else {
			HataMesajı = Language.Get ("EksikAnahtar_Note");
		}
	}
	public static void BulunanObjeSayisiniArttir(){
		BulunanObjeSayisi++;
	}

	public  void BolumuGec(){
		
		
		// Example: with 3 required, finding 3 or more passes; finding 2 shows the error.
		if (GerekliObjeSayisi <= BulunanObjeSayisi) {
			
		if (GecikmeVarMi == true ) {
				GecikmeAcilacakObject.SetActive (true);
				for(int i=0; i<Kapatilacaklar.Length; i++){
					Kapatilacaklar[i].SetActive(false);
				}
				StartCoroutine (Delay2 ());
		}else{
					
				Destroy (GetComponent<Collider> ());
				// Pausing time here freezes scaled-time waits such as the error-message timer.
				Time.timeScale = 0;
				
				
			

				// Only raises the saved level for the range the scene index falls in; index 10 and
				// indices above 30 save nothing.
				if (Application.loadedLevel >= 0 && Application.loadedLevel <= 9) {
					if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("CurrentLevel")) {
						PlayerPrefs.SetInt ("CurrentLevel", LevelSelectButtonIndex);
					}
				} else if (Application.loadedLevel >= 11 && Application.loadedLevel <= 20) {
					if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("KabusCurrentLevel")) {
						PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);
					}
				} else if (Application.loadedLevel >= 21 && Application.loadedLevel <= 30) {
					if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("KacisCurrentLevel")) {
						PlayerPrefs.SetInt ("KacisCurrentLevel", LevelSelectButtonIndex);
					}
				}//Oyun Kaydı
				PlayerPrefs.SetInt ("IsThereSave", 1);//Oyun kaydı
				SplashScreen.SetActive (true);
			}
		}else{
			
			HataMesajıGoster = true;
			
		
		}


	}
	void OnGUI()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.white;
		GUI.skin.font = myFont;
		GUI.skin.label.fontSize = Screen.height/15;
		if(HataMesajıGoster == true)
		{
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height/1.2f - Screen.height /4, Screen.width / 2, Screen.height / 2), HataMesajı);
			// Each GUI pass while shown starts another 5-second timer; the first to finish hides
			// the message.
			StartCoroutine (Delay ());
		}
		
	}
	IEnumerator Delay(){
		yield return new WaitForSeconds (5f);
		if (HataMesajıGoster == true) {
			HataMesajıGoster = false;
		}
	}
	IEnumerator Delay2(){
		// Uses scaled time, so the wait runs only while the game is not paused.
		yield return new WaitForSeconds (GecikmeDelayTime);
		Destroy (GetComponent<Collider> ());


		if (Application.loadedLevel >= 0 && Application.loadedLevel <= 9) {
			if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("CurrentLevel")) {
				PlayerPrefs.SetInt ("CurrentLevel", LevelSelectButtonIndex);
			}
		} else if (Application.loadedLevel >= 11 && Application.loadedLevel <= 20) {
			if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("KabusCurrentLevel")) {
				PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);
			}
		} else if (Application.loadedLevel >= 21 && Application.loadedLevel <= 30) {
			if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("KacisCurrentLevel")) {
				PlayerPrefs.SetInt ("KacisCurrentLevel", LevelSelectButtonIndex);
			}
		}//Oyun Kaydı
		PlayerPrefs.SetInt ("IsThereSave", 1);//Oyun kaydı
		SplashScreen.SetActive (true);

	}

	// Update is called once per frame
	void Update () {
		// Stops updating once the count exceeds the requirement, so the label stays at e.g. "3/3"
		// when a fourth is found.
		if (BulunanObjeSayisi <= GerekliObjeSayisi) {
			if (GameObject.Find ("ObjeToplamUI") && GerekliObjeSayisi>0) {
				GameObject.Find ("ObjeToplamUI").GetComponent<Text> ().text = BulunanObjeSayisi.ToString () + "/" + GerekliObjeSayisi.ToString ();
			}
		}
	}
}

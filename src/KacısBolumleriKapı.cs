/*
 * A door that opens once enough objects are collected, using a static counter shared by all
 * instances and reset in Start. KapıyıAc either plays the first clip, closes an optional subtitle,
 * records progress and shows the splash screen (after an animation and a GecikmeSure wait when
 * GecikmeVarMi is set), or plays the second clip and shows a localized error for 5 seconds. Update
 * mirrors found/required into a cached UI text each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class KacısBolumleriKapı : MonoBehaviour {
	GameObject BitisButtonlariPanel;
	Button DevamButtonu;
	public string HataMesajiString;
	private string HataMesajı;
	bool HataMesajıGoster;
	public int GerekliObjeSayisi;
	public static int BulunanObjeSayisi;
	public AudioClip[] sesler;
	public AudioSource audio;
	public Font myFont;
	public int ToplanicakObjeArayüzGoster;
	public int LevelSelectButtonIndex;
	public AdetliAltyaziTetik AltyaziKapat;
	public GameObject SplashScreen;
	public bool GecikmeVarMi;
	public Animator GecikmeAnim;
	public GameObject[] AcilacakObjeler;
	public GameObject[] KapanacakObjeler;
	public float GecikmeSure;
	public Text ObjeToplamUI;

	/// <summary>
	/// Overrides any assigned Text when an object with that name exists; otherwise Update skips the
	/// label.
	/// </summary>
	void Awake(){
		if(GameObject.Find("ObjeToplamUI")){
			ObjeToplamUI = GameObject.Find("ObjeToplamUI").GetComponent<Text>();
		}
	}
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();
		// Reset because the static count outlives the scene.
		BulunanObjeSayisi = 0;

		HataMesajı = Language.Get(HataMesajiString);

	}
	public static void BulunanObjeSayisiniArttir(){
		BulunanObjeSayisi++;
	}
	public int GerekliObjeSayisiDonus(){
		return GerekliObjeSayisi;
	}



	public  void KapıyıAc(){


		if (GerekliObjeSayisi <= BulunanObjeSayisi) {

			if (AltyaziKapat != null) {
				AltyaziKapat.AltyaziKapatVoid (); }
		Destroy (GetComponent<Collider> ());
			// sesler needs at least two clips: index 0 for success, index 1 for the refusal.
			audio.clip = sesler [0];
			audio.Play ();

			// Progress is saved before any delay, so it is kept even if the player leaves during
			// the animation.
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
			// The delayed path shows AcilacakObjeler, hides KapanacakObjeler and starts
			// GecikmeAnim before the splash.
			if (GecikmeVarMi == true) {
				for (int i = 0; i < AcilacakObjeler.Length; i++) {
					AcilacakObjeler[i].SetActive (true);
				}
				for (int i = 0; i < KapanacakObjeler.Length; i++) {
					KapanacakObjeler[i].SetActive (false);
				}
				GecikmeAnim.enabled = true;
				StartCoroutine (Delay2 ());
			} else {
				SplashScreen.SetActive (true);
			}
		} else {
			audio.clip = sesler [1];
			audio.Play ();
			HataMesajıGoster = true;
		

		}


	}
	void OnGUI()
	{
		if(HataMesajıGoster == true)
		{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.white;
		GUI.skin.font = myFont;
		GUI.skin.label.fontSize = Screen.height/15;
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height/1.2f - Screen.height /4, Screen.width / 2, Screen.height / 2), HataMesajı);
			// Each GUI pass while shown starts another timer; the first one hides the message 5
			// seconds after it appeared.
			StartCoroutine (Delay ());
		}

	}
	
	// Update is called once per frame
	void Update () {

		if (ObjeToplamUI) {
			ObjeToplamUI.text = BulunanObjeSayisi.ToString () + "/" + GerekliObjeSayisi;
		}
	}
	IEnumerator Delay(){
		yield return new WaitForSeconds (5f);
		if (HataMesajıGoster == true) {
			HataMesajıGoster = false;
		}
	}
	IEnumerator Delay2(){
		yield return new WaitForSeconds (GecikmeSure);
		
		SplashScreen.SetActive (true);

	}
} 

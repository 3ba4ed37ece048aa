/*
 * Counts switches toward a level-clearing goal. The static AcilanSalterSayisi is raised by
 * SalterSayisiniArttir and shown each frame as a count/target label. While the goal isn't met,
 * IsigiAc removes this box's collider and outline and plays the first clip. Once the count reaches
 * GerekliSalterSayisi, it plays the second clip, saves progress under a key chosen by scene index,
 * and shows the splash screen either at once or after a delayed reveal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ElektirikKutulariAna : MonoBehaviour {
	public int GerekliSalterSayisi;
	public static int AcilanSalterSayisi;
	public AudioSource SesKaynagi;
	public AudioClip[] Sesler;


	public int LevelSelectButtonIndex;
	public GameObject SplashScreen;

	public bool AdetliMi;
	public AdetliAltyaziTetik AdetliAltyazi;

	public bool GecikmeVarMi;
	public Animator GecikmeAnim;
	public GameObject[] AcilacakObjeler;
	public GameObject[] KapanacakObjeler;
	public float GecikmeSure;


	public Text ObjeToplamUI;

	void Awake()
	{
		// The label is optional; without an ObjeToplamUI object, Update skips the text.
		if (GameObject.Find ("ObjeToplamUI")) {
			ObjeToplamUI = GameObject.Find ("ObjeToplamUI").GetComponent<Text> ();
		}
	}

	void Start () {
		SesKaynagi = GetComponent<AudioSource> ();
		AcilanSalterSayisi = 0;
	}

	public static void SalterSayisiniArttir()
	{
		AcilanSalterSayisi++;

	}
	public void IsigiAc()
	{
		if (AcilanSalterSayisi < GerekliSalterSayisi) {
			Destroy (GetComponent<BoxCollider> ());
			GetComponent<cakeslice.Outline> ().enabled = false;
			SesKaynagi.clip = Sesler [0];
			SesKaynagi.Play ();
			if(AdetliMi && AdetliAltyazi != null)
			{
				AdetliAltyazi.AdetArttır();
			}
		}
		else if (AcilanSalterSayisi >= GerekliSalterSayisi) {
			SesKaynagi.clip = Sesler [1];
			SesKaynagi.Play ();
			Destroy (GetComponent<Collider> ());
			// The build index picks the progress key: scenes 0-9 use CurrentLevel, 11-20
			// KabusCurrentLevel, 21-30 KacisCurrentLevel. Scene 10, or any index above 30, saves
			// no level but still sets IsThereSave.
			if(Application.loadedLevel >=0 && Application.loadedLevel <= 9)
			{
				if (LevelSelectButtonIndex >= PlayerPrefs.GetInt("CurrentLevel"))
				{
					PlayerPrefs.SetInt("CurrentLevel",LevelSelectButtonIndex);
				}	
			}
			else if(Application.loadedLevel >= 11 && Application.loadedLevel <= 20)
			{
				if (LevelSelectButtonIndex >= PlayerPrefs.GetInt("KabusCurrentLevel"))
				{
					PlayerPrefs.SetInt("KabusCurrentLevel",LevelSelectButtonIndex);
				}	
			}
			else if(Application.loadedLevel >= 21 && Application.loadedLevel <= 30)
			{
				if (LevelSelectButtonIndex >= PlayerPrefs.GetInt("KacisCurrentLevel"))
				{
					PlayerPrefs.SetInt("KacisCurrentLevel",LevelSelectButtonIndex);
				}		
			}

			PlayerPrefs.SetInt ("IsThereSave",1);

			// With a delay, the listed objects are swapped and GecikmeAnim runs for GecikmeSure
			// seconds before the splash screen appears.
			if (GecikmeVarMi == true) {
				for (int i = 0; i < AcilacakObjeler.Length; i++) {
					AcilacakObjeler [i].SetActive (true);
				}
				for (int i = 0; i < KapanacakObjeler.Length; i++) {
					KapanacakObjeler [i].SetActive (false);
				}
				GecikmeAnim.enabled = true;
				StartCoroutine (Delay2());

			} else
				SplashScreen.SetActive (true);
		}

	}

	IEnumerator Delay2()
	{
		yield return new WaitForSeconds (GecikmeSure);
		SplashScreen.SetActive (true);
	}


	void Update()
	{
		// The label stops updating once the count passes the target.
		if (AcilanSalterSayisi <= GerekliSalterSayisi && ObjeToplamUI != null) {
			ObjeToplamUI.text = AcilanSalterSayisi.ToString () + "/" + GerekliSalterSayisi.ToString (); 
		}
	}
}

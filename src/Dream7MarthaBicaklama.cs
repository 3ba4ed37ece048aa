/*
 * Gates the ending scene on a found-object count: pickups raise the static BulunanObjeSayisi, and
 * MarthayıBıcakla compares it with GerekliObjeSayisi. With enough found, it hides the UI and
 * player, swaps Martha's idle animator for this object's animator, and starts timed coroutines.
 * These play four clips and, at 12 seconds, show the splash screen and save progress. Otherwise
 * OnGUI shows a localized warning for 10 seconds.
 */
using UnityEngine;
using System.Collections;
public class Dream7MarthaBicaklama : MonoBehaviour {
	public string HataMesajı;
	bool HataMesajıGoster;
	public int GerekliObjeSayisi;
	public static int BulunanObjeSayisi;
	public AudioClip[] sesler;
	public AudioSource SesKaynagı1;
	public AudioSource SesKaynagı2;
	public AudioSource SesKaynagı3;
	public Font myFont;
	public Animator MarthaIdleAnim;
	public GameObject Player;

	public int LevelSelectButtonIndex;
	public GameObject SplashScreen;
	public UnityEngine.UI.Image SettingsButton;



	public GameObject[] OffUIs;

	void Start()
	{
		// BulunanObjeSayisi is static and outlives the scene, so it is zeroed here, and any
		// increments made before this Start runs are cleared.
		BulunanObjeSayisi = 0;
		HataMesajı = Language.Get ("EksikNesne_Note");
	}
	public static void BulunanObjeSayisiniArttir()
	{
		BulunanObjeSayisi ++;
		Debug.Log (BulunanObjeSayisi);
	}

	public void MarthayıBıcakla()
	{
		if (GerekliObjeSayisi <= BulunanObjeSayisi) {
			for (int i = 0; i < OffUIs.Length; i++) {
				OffUIs [i].SetActive (false);
			}
			SettingsButton.enabled = false;
			Player.SetActive (false);
			this.MarthaIdleAnim.enabled = false;
			GetComponent<Animator> ().enabled = true;
			StartCoroutine (Ses1Delay ());
			StartCoroutine (Ses2Delay ());
			StartCoroutine (Ses3Delay ());
			StartCoroutine (Ses4Delay ());
			StartCoroutine (BitisDelay ());
		} else {
			HataMesajıGoster = true;
			StartCoroutine (HataMesajıDelay ());
		}
	}

	void OnGUI()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.white;
		GUI.skin.font = myFont;
		GUI.skin.label.fontSize = Screen.height/15;
		if (HataMesajıGoster == true) {
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), HataMesajı);
		}

	}
	IEnumerator HataMesajıDelay()
	{
		yield return new WaitForSeconds(10f);
		if (HataMesajıGoster == true) {
			HataMesajıGoster = false;
		}
	}
	/// <summary>
	/// Every delay counts from the MarthayıBıcakla call, because all coroutines start together.
	/// Clips play at 2.3, 3 and 3.05 s, then at 9 s SesKaynagı2 is reused for the fourth clip.
	/// </summary>
	IEnumerator Ses1Delay()
	{
		yield return new WaitForSeconds(2.3f);
		this.SesKaynagı1.clip = sesler [0];
		this.SesKaynagı1.Play ();
	}
		
	IEnumerator Ses2Delay()
	{
		yield return new WaitForSeconds(3f);
		this.SesKaynagı2.clip = sesler [1];
		this.SesKaynagı2.Play ();
	}
	IEnumerator Ses3Delay()
	{
		yield return new WaitForSeconds(3.05f);
		this.SesKaynagı3.clip = sesler [2];
		this.SesKaynagı3.Play ();
	}
	IEnumerator Ses4Delay()
	{
		yield return new WaitForSeconds(9f);
		this.SesKaynagı2.clip = sesler [3];
		this.SesKaynagı2.Play ();
	}
	IEnumerator BitisDelay()
	{
		yield return new WaitForSeconds(12f);

		SplashScreen.SetActive (true);
		// The saved level is only overwritten by an index at least as high, so replaying an
		// earlier level keeps the stored progress.
		if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("KabusCurrentLevel")) {
			PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);
		}

	}
}

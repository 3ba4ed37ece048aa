using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Struggle sequence: the player has 5 seconds to tap the screen 18 times to escape,
/// otherwise the death animation and panel follow.
/// </summary>
public class KarimizAnimBicaklanmQuick : MonoBehaviour {
	public Animator BogusmaAnim;
	public Animator OlmeAnim;
	public Animator KurtulmaAnim;
	public GameObject BogusmaItem;
	public GameObject OlmeItem;
	public GameObject KurtulmaItem;
	public GameObject player;
	public AudioSource audio;
	bool Trigger;
	public bool Die;
	int Counter;
	public Font myFont;
	float timeLeft = 5;//Buda oyun ekranında cıkan seyler
	public GUIStyle ButtonGuiStyle = new GUIStyle();//Buda oyun ekranında cıkan seyler
	//Buda oyun ekranında cıkan seyler
	private GUIStyle LabelGuiStyle =new GUIStyle();
	public TumReklamlarınKombini CallAds;

	public GameObject DeadPanel;
	public GameObject SettingButton;
	string DieNote;
	public GameObject Controls;

	// Use this for initialization
	void Start () {
		BogusmaItem.SetActive (false);
		OlmeItem.SetActive (false);
		KurtulmaItem.SetActive (false);
		// Font sizes scale with screen height; at 1080 pixels the button gets 72 and the label
		// 108.
		ButtonGuiStyle.fontSize = Screen.height/15;
		LabelGuiStyle.fontSize = Screen.height / 10;
		LabelGuiStyle.normal.textColor = Color.white;
		LabelGuiStyle.font= myFont;
		LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
		DieNote = Language.Get("Die_Note");
		if (Controls == null) {
			Controls = GameObject.Find ("Controls");
		}
	}

	public void OnTriggerEnter(){
		audio.enabled = true;
		Destroy (GetComponent<Collider> ());
		Controls.SetActive (false);
		Trigger = true;
		BogusmaItem.SetActive (true);
		BogusmaAnim.enabled = true;
		// Hides the real player so the struggle animation object takes over.
		player.SetActive (false);
	}
	
	void OnGUI()//Buda oyun ekranında cıkan seyler
	{
		if (Trigger == true ) {
			// Invisible button covering more than the whole screen, so any tap counts.
			if (GUI.Button (new Rect ((Screen.width / 2 - (Screen.width / 1.6f)), (Screen.height - Screen.height / 1.25f), (Screen.width / 0.8f), (Screen.height / 0.8f)), string.Empty, ButtonGuiStyle)) {
				Counter++;
				print (Counter);
			}
				
		}
		if (Die == true ){
			// Label rect sized for 1920x1080 ratios, centred on screen.
			GUI.Label(new Rect((Screen.width / 2 - Screen.width / 38.4f),(Screen.height / 2 - Screen.height / 43.2f), Screen.width/19.2f, Screen.height/21.6f), DieNote, LabelGuiStyle);
			SettingButton.GetComponent<Image>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Trigger == true) {

			timeLeft -= Time.deltaTime;//Buda oyun ekranında cıkan seyler
			// Taps that push the count past 18 within one frame still escape.
			if (Counter >= 18 && timeLeft > 0) {
				BogusmaItem.SetActive (false);
				BogusmaAnim.enabled = false;
				KurtulmaItem.SetActive (true);
				KurtulmaAnim.enabled = true;
				KurtulmaItem.SetActive(true);
				KurtulmaAnim.enabled = true;
				StartCoroutine (KurtulmaAnimDelay ());
				Trigger = false;
			} else if (timeLeft <= 0 && Counter < 18 && timeLeft <0) {
				BogusmaAnim.enabled = false;		
				BogusmaItem.SetActive (false);
				OlmeItem.SetActive (true);
				OlmeAnim.enabled = true;
				Trigger = false;
				Die = true;
				StartCoroutine (Delay());
			}//Buda oyun ekranında cıkan seyler

		}



	}

	IEnumerator KurtulmaAnimDelay(){
		if (Trigger == true) {
			// Runs inside the same frame Trigger becomes false, so this wait never happens.
			yield return new WaitForSeconds (KurtulmaAnim.runtimeAnimatorController.animationClips [0].length);
			Destroy (GetComponent<Collider> ());
		}
	}

	IEnumerator Delay(){
		// Waits for the length of the first clip in the death controller before showing the panel.
		yield return new WaitForSeconds (OlmeAnim.runtimeAnimatorController.animationClips[0].length);
		if (Die == true) {
			Die = false;
		}
			
		DeadPanel.SetActive (true);
		GameObject.Find ("RetryButtonText").GetComponent<Text> ().text = Language.Get("Retry_Note");
		GameObject.Find ("BackToMainMenuButtonText").GetComponent<Text> ().text = Language.Get("BackToMainMenu_Header");


	}
}

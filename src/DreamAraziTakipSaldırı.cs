/*
 * Drives a creature that grows before it hunts. While the player is within SeekRange it scales up
 * from 0.7, and only at 3 does TakipEt turn on so it turns toward and moves at the player. At
 * AttackRange it sets IsCatched, enables its audio and hides the UI; OnGUI then shows the death
 * note, and a coroutine opens DeadPanel after 4.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class DreamAraziTakipSaldırı : MonoBehaviour {
	public float SeekRange;
	public GameObject Player;
	Vector3 direction;
	public float Speed;
	public float AttackRange;
	public bool ScaleArttır;
	public bool TakipEt;
	public float ScaleValue;
	AudioSource SesKaynagı;
	public TumReklamlarınKombini CallAds;
	public GameObject DeadPanel;
	public GameObject SettingButton;
	public GameObject Controls;
	public bool Die;
	string DieNote;
	public Font myFont;

	GUIStyle LabelGuiStyle = new GUIStyle();
	void Start()
	{
		// Start overrides any inspector value, so growth always begins at 0.7.
		ScaleValue = 0.7f;
		SesKaynagı = GetComponent<AudioSource>();
		LabelGuiStyle.fontSize = Screen.height / 10;
		LabelGuiStyle.normal.textColor = Color.white;
		LabelGuiStyle.font = myFont;
		LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
		DieNote = Language.Get ("Die_Note");
	}
	void Update()
	{
		direction = transform.position - Player.transform.position;
		if (Vector3.Distance(Player.transform.position, transform.position) <= SeekRange)
		{
			if(ScaleValue < 3f)
			{
				ScaleArttır = true;
			}
			if (TakipEt == true && Time.timeScale==1) {
				direction = transform.position - Player.transform.position;
				direction.y = 0;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
				// direction points from the player to this object, so the negative local z step
				// closes the gap.
				if (direction.magnitude > AttackRange) {
					transform.Translate(0, 0, -Speed);
					GetComponent<Animator>().SetBool("IsFound", true);
					GetComponent<Animator>().SetBool("IsCatched", false);
				}
				else if (Die==false) {
					GetComponent<Animator>().SetBool("IsFound", false);
					GetComponent<Animator>().SetBool("IsCatched", true);
					SesKaynagı.enabled = true;
					Die = true;
					SettingButton.SetActive (false);
					Controls.SetActive (false);
		        }
			}
			if (ScaleArttır == true && Time.timeScale == 1) {
				if(ScaleValue < 3f)
				{
					// Example: going from 0.7 to 3 at 0.003 per frame takes about 767 frames
					// before chasing starts.
					ScaleValue = ScaleValue + 0.003f;
					this.gameObject.transform.localScale = new Vector3(ScaleValue,ScaleValue,ScaleValue);
				}
				else if(ScaleValue >= 3f)
				{
					ScaleArttır = false;
					TakipEt = true;
				}

			}
		}
		else 
		{
			GetComponent<Animator>().SetBool("IsFound", false);
			GetComponent<Animator>().SetBool("IsCatched", false);


		}
	}

	void OnGUI()
	{
		if (Die ==true)
		{
			GUI.Label(new Rect (Screen.width/2 - Screen.width/38.4f, Screen.height/2 - (Screen.height/43.2f),Screen.width /19.2f, Screen.height/21.6f), DieNote, LabelGuiStyle);
			SettingButton.SetActive (false);
			// OnGUI can run more than once per frame, so each call while Die is true starts
			// another Delay; the first to finish, 4.5 s later, clears Die.
			StartCoroutine (Delay ());
		}
		
	}
	IEnumerator Delay()
	{
		yield return new WaitForSeconds (4.5f);
		if (Die == true) {
			Die = false;
		}
		DeadPanel.SetActive (true);
		GameObject.Find("RetryButtonText").GetComponent<Text>().text = Language.Get ("Retry_Note");
		GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get ("BackToMainMenu_Header");
	}

}

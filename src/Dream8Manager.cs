/*
 * Runs the capture sequence once, when this object's Animator flag IsCatched turns true. It blurs
 * the player camera and hides the settings button and controls. After 4 s it hides the player and
 * shows the wake and scream animations, and at 14.5 s it moves the player to
 * PlayerIsınlanmaNoktası and restores everything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dream8Manager : MonoBehaviour {
	bool Birkez;

	public GameObject SettingsButton;
	public GameObject Controls;
	public GameObject Player;
	public GameObject PlayerEl;
	public GameObject UyanmaAnim;
	public GameObject MarthaCıglıkAnim;
	public Transform PlayerIsınlanmaNoktası;

	void Update () {
		// Birkez keeps the sequence from restarting every frame while IsCatched stays true.
		if (this.GetComponent<Animator>().GetBool("IsCatched") == true && (Birkez == false))
		{
			Player.GetComponentInChildren<Camera> ().GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = true;
			SettingsButton.SetActive (false);
			Controls.SetActive (false);
			Birkez = true;
			StartCoroutine (OlumDelay());
			StartCoroutine (DogumDelay());
		}
	}
	IEnumerator OlumDelay()
	{
		yield return new WaitForSeconds(4f);
		Player.SetActive (false);
		UyanmaAnim.SetActive(true);
		MarthaCıglıkAnim.SetActive (true);
	}
	IEnumerator DogumDelay()
	{
		yield return new WaitForSeconds(14.5f);
		MarthaCıglıkAnim.SetActive(false);
		Player.transform.position = PlayerIsınlanmaNoktası.transform.position;
		Player.transform.rotation = PlayerIsınlanmaNoktası.transform.rotation;
		Player.SetActive (true);
		Player.GetComponentInChildren<Camera> ().GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = false;
		PlayerEl.SetActive (true);
		SettingsButton.SetActive (true);
		Controls.SetActive (true);
	
	}
}

/*
 * Localizes a subtitle at start and, the first time something enters the trigger, removes the
 * collider, waits 2 seconds, shows the text centered in the lower part of the screen for 4
 * seconds, then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GecikmeliAltyazi : MonoBehaviour {

	public bool TriggerEnter;
	public string TriggerNote;
	private int TriggerSira;
	
	// Use this for initialization
	void Start () {
		TriggerNote = Language.Get (TriggerNote);
	}
	
	public void OnTriggerEnter(){

		Destroy (GetComponent<Collider> ());
		// Removing the collider first keeps later entries from starting more timers.
		StartCoroutine (Delay1(2f));
	}


	void OnGUI()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.white;
		GUI.skin.label.fontSize = Screen.height/15;
		if (TriggerEnter == true) {
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), TriggerNote);

		} 

	}
	IEnumerator Delay1(float Value){
	yield return new WaitForSeconds (Value);
		TriggerEnter = true;
		StartCoroutine (Delay2 (4f));

	}
	IEnumerator Delay2(float Value){
		yield return new WaitForSeconds (Value);
		TriggerEnter = false;
	}
}

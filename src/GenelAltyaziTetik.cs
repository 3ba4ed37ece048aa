/*
 * Shows a localized subtitle once when the trigger is entered, or instead forwards the hit to an
 * AdetliAltyaziTetik counter when AdetliMi is set and one is assigned; the collider is removed
 * either way, so it fires once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GenelAltyaziTetik : MonoBehaviour {

	public string AltyaziMesajiString;
	private string AltyaziMesajı;
	bool TriggerEnter;
	public bool AdetliMi;
	public AdetliAltyaziTetik AdetliAltyazi;
	


	// Use this for initialization
	void Start () {

		AltyaziMesajı = Language.Get (AltyaziMesajiString);
	}

	public void OnTriggerEnter(){
		if (AdetliMi == true && AdetliAltyazi != null) {
			AdetliAltyazi.AdetArttır();
		} else {
			TriggerEnter = true;
		}
		Destroy (GetComponent<Collider> ());
	}
	void OnGUI()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.white;
		GUI.skin.label.fontSize = Screen.height/15;
		if (TriggerEnter == true) {
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), AltyaziMesajı);
			// Each GUI pass while shown starts another timer; the first one ends the message about
			// 3 seconds after it appeared.
			StartCoroutine (Delay (3f));
		} 

	}
	IEnumerator Delay(float Value){
		yield return new WaitForSeconds (Value);
		TriggerEnter = false;
	}
}

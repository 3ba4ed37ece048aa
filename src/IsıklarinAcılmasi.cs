/*
 * Plays a sound and, on the first call, turns on each light in Lights after its own random wait of
 * 4, 5 or 6 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IsıklarinAcılmasi : MonoBehaviour {
	
	public GameObject[] Lights;
	bool Bikez;
	int index;

	
	public void IsıklariAc()
	{
		AudioSource AudioS = GetComponent<AudioSource>();
		AudioS.Play ();
		Destroy (GetComponent<BoxCollider>());
		if (Bikez == false) {
			Bikez = true;
			for (int i = 0; i < Lights.Length; i++) {
				StartCoroutine (Delay (Random.Range (4, 7)));
			}
		}

	}
	IEnumerator Delay(int value)
	{
		yield return new WaitForSeconds (value);
		// The shared index turns lights on in array order, whichever timer ends first.
		Lights [index].SetActive (true);
		index++;

	}

}

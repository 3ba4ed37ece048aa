/*
 * One-shot pickup: the first GetItem plays its sound and raises KacısBolumleriKapı's found count.
 * After the clip ends, it sets the IsTrue flag on Animator_ and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class FabrikaKacisBicaklarinHareketi : MonoBehaviour {

	public Animator Animator_;
	public bool Check;
	bool Bikere;

	public void GetItem()
	{
		
		if (Bikere == false) {
			Bikere = true;
			Check = true;
			AudioSource SesKaynagi = this.GetComponent<AudioSource> ();
			SesKaynagi.Play ();
			if (Check == true) {
				KacısBolumleriKapı.BulunanObjeSayisiniArttir ();
				StartCoroutine (Delay ());
			}
		}
	}
	IEnumerator Delay()
	{
		yield return new WaitForSeconds (this.GetComponent<AudioSource>().clip.length);
		Animator_.SetBool ("IsTrue", true);
		Destroy (this.gameObject);
	}


}

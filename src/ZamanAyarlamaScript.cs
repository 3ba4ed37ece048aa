/*
 * GecikmeSuresi seconds after Start, flips the state of every object in Objeler once. The Anim
 * type toggles each Animator's enabled flag, and the Obje type toggles each object's active state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZamanAyarlamaScript : MonoBehaviour {

 public enum GecikicekObje{Anim,Obje,Audio};
public GecikicekObje Objetipi;
public float GecikmeSuresi;
public GameObject[] Objeler;

	// Use this for initialization
	void Start () {
		// Only Anim and Obje start a coroutine, and the Audio value starts none.
		if(Objetipi==GecikicekObje.Anim)
		{
			StartCoroutine(AnimDelay());
		}
		else if(Objetipi==GecikicekObje.Obje)
		{
			StartCoroutine(ObjeDelay());
		}
	}
	
	IEnumerator AnimDelay() 
	{
        yield return new WaitForSeconds(GecikmeSuresi);
		foreach(GameObject obje in Objeler)
		{
			if(obje.GetComponent<Animator>().enabled==false)
			{
				obje.GetComponent<Animator>().enabled=true;
			}
			else
			{
				obje.GetComponent<Animator>().enabled=false;
			}
		}
		
    }

		IEnumerator ObjeDelay() 
	{
        yield return new WaitForSeconds(GecikmeSuresi);
		foreach(GameObject obje in Objeler)
		{
			if(obje.activeSelf==false)
			{
				obje.SetActive(true);
			}
			else
			{
				obje.SetActive(false);
			}
		}
		
    }
}

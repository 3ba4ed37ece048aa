using System.Collections;
using UnityEngine;

/// <summary>
/// The level door's key: counts once toward KacısBolumleriKapı and goes after its sound.
/// </summary>
public class BolumKapisiAnahtari : MonoBehaviour {
	bool Bikere;

	public void GetItem()
	{
		if (Bikere == false) {
			Bikere = true;
			this.GetComponent<AudioSource> ().Play ();
			KacısBolumleriKapı.BulunanObjeSayisiniArttir ();
			StartCoroutine (Delay ());
		}
	}
	IEnumerator Delay()
	{
		yield return new WaitForSeconds (this.GetComponent<AudioSource>().clip.length);
		Destroy (this.gameObject);
	}
}

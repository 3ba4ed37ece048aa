/*
 * One-shot pickup. The first GetItem call plays this object's sound, raises
 * Dream7MarthaBicaklama's static found count and shows 1/1 on the counter. It also enables the
 * outlines in Items and, if set, bumps AdetliAltyazi.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Dream7BicakAlma : MonoBehaviour {

	
	public bool Check;
	bool Bikere;
	public cakeslice.Outline[] Items;

	public bool AdetliMi;
	public AdetliAltyaziTetik AdetliAltyazi;


	void Start()
	{
		GameObject.Find("ObjeToplamUI").GetComponent<Text>().text ="0/1"; 
	}
	public void GetItem()
	{
		// Bikere turns later calls into no-ops while the object waits to be destroyed.
		if (Bikere == false) {
			Bikere = true;
			Check = true;
			AudioSource SesKaynagi = this.GetComponent<AudioSource> ();
			SesKaynagi.Play ();
			if (Check == true) {
				Dream7MarthaBicaklama.BulunanObjeSayisiniArttir ();
				GameObject.Find("ObjeToplamUI").GetComponent<Text>().text ="1/1"; 
				for (int i=0; i<this.Items.Length; i++) {
					this.Items [i].enabled = true;

				}
				if(AdetliMi && AdetliAltyazi != null)
				{
					AdetliAltyazi.AdetArttır();
				}
				StartCoroutine (Delay ());
			}
		}
	}
		IEnumerator Delay()
	{
		// Waiting the clip's length lets the sound finish before the object is removed.
		yield return new WaitForSeconds (this.GetComponent<AudioSource>().clip.length);
		Destroy (this.gameObject);
	}
}

/*
 * Plays a timed cutscene once on trigger entry: controls and player are disabled, Martha and the
 * start camera animation run for 9 seconds, then the stabbing scene starts and after 0.5 seconds
 * more the start camera and copy are hidden. After 19 seconds the end camera replaces the old one,
 * and 5 seconds later the end canvas appears, about 33.5 seconds after entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class KarımızKurtarmaAnimControl : MonoBehaviour {
	bool Birkez;
	public GameObject UIPanel;
	public GameObject Player;
	public GameObject PlayerCam;
	public GameObject BaslangicCameraAnim;
	public GameObject BitisCameraAnim;
	public GameObject Martha;
	public GameObject PlayerCopy;
	public GameObject Karımız;
	public GameObject BicaklanmaPref;
	public GameObject Controls;
	public GameObject AnimEskiCam;
	public GameObject BitisCanvas;
	public GameObject EndMenu;
	public GameObject EskiBizimPozlama;
	public GameObject YeniBizimPozlama;

	public void OnTriggerEnter()
	{
		// Found by name if unassigned, since KontrolleriKapat needs it.
		if (Controls == null) {
			Controls = GameObject.Find ("Controls");
		}
		// Birkez and the removed collider keep the sequence from starting twice.
		if (!(Birkez)) {
			KontrolleriKapat ();
			Destroy (GetComponent<BoxCollider> ());
			Player.SetActive (false);
			Martha.SetActive (true);
			BaslangicCameraAnim.SetActive (true);
			BaslangicCameraAnim.GetComponent<Animator> ().enabled = true;
			Birkez = true;
			StartCoroutine(MarthaDelay(9f));
		}
	}
	IEnumerator MarthaDelay(float value){
		yield return new WaitForSeconds (value);
		Martha.SetActive (false);
		PlayerCopy.SetActive (true);
		BicaklanmaPref.SetActive (true);
		StartCoroutine (CamKapat ());

	}

	IEnumerator CamKapat(){
		yield return new WaitForSeconds (0.5f);
		BaslangicCameraAnim.SetActive (false);
		PlayerCopy.SetActive (false);
		PlayerCam.GetComponent<cakeslice.OutlineEffect> ().enabled = false;
		StartCoroutine (BitisCamAnimAc ());
	}
	IEnumerator BitisCamAnimAc(){
		yield return new WaitForSeconds (19f);
		BitisCameraAnim.SetActive (true);
		AnimEskiCam.SetActive (false);
		EskiBizimPozlama.SetActive (false);
		YeniBizimPozlama.SetActive (true);
		StartCoroutine (BitisCanvasAc ());
	}
	IEnumerator BitisCanvasAc(){
		yield return new WaitForSeconds (5f);
		BitisCanvas.SetActive (true);
	}
	public void KontrolleriKapat()
	{
		Controls.SetActive (false);
	}
	/// <summary>
	/// Swaps the end canvas for the end menu.
	/// </summary>
	public void EndMenuAc()
	{
		BitisCanvas.SetActive (false);
		EndMenu.SetActive (true);
	}
}

/*
 * Shows the object's texture as an on-screen note through OnGUI. ChangeOpenStatus opens it with a
 * sound, but only when it is closed and OpenAble. While it is open, each OnGUI pass clears
 * OpenAble and starts Gecikme, which sets it back six seconds later. The first opening uses a
 * smaller layout; once its BackButtonHeaader button is pressed, FirstOpen stays false and later
 * openings use the larger one.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]
public class NoteOpen : MonoBehaviour {

	public bool open;

	public bool OpenAble;

	public Texture aTexture;

	private AudioSource audio;


	private Vector3 EskiYer;


	private string BackButtonHeaader;

	void Start()
	{
		// The note shows whatever texture the object's own material uses.
		aTexture = GetComponent<Renderer>().material.mainTexture;
		guiStyle.fontSize = Screen.width/20;
		guiStyle.normal.textColor = Color.black;
		guiStyle.alignment = TextAnchor.MiddleCenter;
		audio = GetComponent<AudioSource> ();
		BackButtonHeaader = Language.Get ("RetunButton_Header");
	}

	public bool FirstOpen = true;
	public void ChangeOpenStatus()
	{
		if (!open) {
			if (OpenAble) {
				audio.Play ();
				open = true;
			}
		}
	}

	private GUIStyle guiStyle = new GUIStyle(); //create a new variable

	public void OnGUI()
	{
		if (open && FirstOpen) {
			OpenAble = false;
			StartCoroutine (Gecikme ());
			// A width of w/2.8 starting at w/2 - w/5.6 centres the texture; on a 1120 pixel screen
			// it is 400 wide from x 360.
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.6f, Screen.height / 2 - Screen.height / 2.4f, (Screen.width / 2.8f), (Screen.height / 1.2f)), aTexture, ScaleMode.StretchToFill, true, 10F);

			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 12, Screen.height - (Screen.height / 5), Screen.width / 6, Screen.height / 8), BackButtonHeaader, guiStyle)) {
				audio.Play ();
				open = false;
				FirstOpen = false;
			}
		}
		if (open && !FirstOpen) {
			OpenAble = false;
			StartCoroutine (Gecikme ());
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 2.2f, (Screen.width / 2), (Screen.height / 1.1f)), aTexture, ScaleMode.StretchToFill, true, 10F);

			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 16, Screen.height - (Screen.height / 5), Screen.width / 10, Screen.height / 8), BackButtonHeaader, guiStyle)) {
				audio.Play ();
				open = false;
				StartCoroutine (Gecikme ());
			}
		}
	}

	IEnumerator Gecikme()
	{
		yield return new WaitForSeconds (6f);
		OpenAble = true;
	}

}

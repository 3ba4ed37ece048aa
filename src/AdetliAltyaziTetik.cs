/*
 * Start translates the text once; AdetArttır counts calls, and OnGUI draws the text centred low on
 * screen while the flag holds.
 */
using UnityEngine;

/// <summary>
/// Counts; when the count reaches GerekliAdet it shows its translated subtitle until
/// AltyaziKapatVoid hides it.
/// </summary>
public class AdetliAltyaziTetik : MonoBehaviour {
	public string AltyaziMesajiString;
	private string AltyaziMesajı;
	public int GerekliAdet;
	public int BulunanAdet;
	bool AltyaziGoster;

	void Start () {
		AltyaziMesajı = Language.Get (AltyaziMesajiString);
	}

	public void AdetArttır(){
		BulunanAdet++;
		// Only the call that makes the count exactly equal shows it, so extra calls after
		// AltyaziKapatVoid never reopen it.
		if (BulunanAdet == GerekliAdet) {
			AltyaziGoster = true;
		}
	}

	public void AltyaziKapatVoid(){
		AltyaziGoster = false;
	}

	void OnGUI()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.white;
		// Font size follows screen height: a 1080-pixel screen gives 72.
		GUI.skin.label.fontSize = Screen.height/15;
		if (AltyaziGoster == true) {
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), AltyaziMesajı);
		}
	}
}

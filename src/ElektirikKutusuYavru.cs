/*
 * Switch box that lights its spotlight when used and ends the level when the shared static count
 * equals GerekliSalterSayisi. At that point it disables the settings toggle, opens the first child
 * of BolumGecmeVeZamanPaneli, enables DevamEtButton, pauses time and raises KabusCurrentLevel.
 * Start zeroes the count and writes the 0/target label.
 */
using UnityEngine;
using UnityEngine.UI;
public class ElektirikKutusuYavru : MonoBehaviour {

	public int GerekliSalterSayisi;
	public static int AcilanSalterSayisi;
	public AudioSource SesKaynagi;
	public GameObject SpotLight;
	Toggle SettingButton;
	GameObject BitisButtonlariPanel;
	Button DevamButtonu;
	public int LevelSelectButtonIndex;
	
	void Start()
	{
		SesKaynagi = GetComponent<AudioSource> ();
		AcilanSalterSayisi = 0;
		GameObject.Find("ObjeToplamUI").GetComponent<Text>().text =AcilanSalterSayisi.ToString() + "/" + GerekliSalterSayisi.ToString();

	}
	public static void SalterSayisiniArttir()
	{
		AcilanSalterSayisi++;

	}

	public void IsigiAc()
	{
		Destroy (GetComponent<BoxCollider> ());
		SesKaynagi.Play ();
		SpotLight.SetActive (true);


		// Equality means the end panel opens only when the count sits exactly at the target at the
		// moment of this call.
		if (AcilanSalterSayisi == GerekliSalterSayisi) {
			SettingButton = GameObject.Find ("SettingsButton").GetComponent<Toggle>();
			SettingButton.interactable = false;
			BitisButtonlariPanel = GameObject.Find ("BolumGecmeVeZamanPaneli").transform.GetChild (0).gameObject;
			BitisButtonlariPanel.SetActive (true);
			DevamButtonu = GameObject.Find ("DevamEtButton").GetComponent<Button> ();
			DevamButtonu.interactable = true;
			Time.timeScale = 0f;
			if (LevelSelectButtonIndex >= PlayerPrefs.GetInt ("KabusCurrentLevel")) {
				PlayerPrefs.SetInt ("KabusCurrentLevel",LevelSelectButtonIndex);
			}
		}
		if (AcilanSalterSayisi <= GerekliSalterSayisi) {
			GameObject.Find ("ObjeToplamUI").GetComponent<Text> ().text = AcilanSalterSayisi.ToString () + "/" + GerekliSalterSayisi.ToString (); 
		}
	}


}

/*
 * Sets up the main menu on launch. On the first run, when FirstOpen isn't 1, it hides the main
 * camera and canvases, shows the first-open panel with localized labels, applies quality level 0
 * and writes default settings. Later runs only repair out-of-range sensitivity or level values.
 * Button handlers switch language, quality or control scheme, and CloseFirstOpen restores the
 * normal menu.
 */
using UnityEngine;
using UnityEngine.UI;
public class FirstOpen : MonoBehaviour {

	public GameObject MainCamera;
	public GameObject LoadingScreen;
	public GameObject BackGroundVideoCanvas;
	public GameObject[] MainCanvas;
	public GameObject FirstOpenPanel;
	public GameObject FirstOpenCamera;

	public GameObject[] KaliteArkaPlanlar;
	void Awake()
	{
		

		// A missing key reads as 0, so a fresh install takes this branch.
		if (PlayerPrefs.GetInt ("FirstOpen") != 1) {
			Debug.Log ("Test");
			MainCamera.SetActive (false);
			foreach (GameObject i in MainCanvas)
			{
				i.SetActive (false);
			}
			FirstOpenPanel.SetActive (true);
			FirstOpenCamera.SetActive (true);
			SetLanguage ();
			GraphicSettings(0);
			PlayerPrefs.SetInt ("FirstOpen", 1);
			PlayerPrefs.SetInt ("ControlIndex", 0);
			PlayerPrefs.SetFloat ("ControlSensivity", 35f);
			PlayerPrefs.SetInt ("TotalHeart", 1);
			PlayerPrefs.SetInt ("KabusCurrentLevel", 0);
			PlayerPrefs.SetInt ("KacisCurrentLevel", 0);
		}
		else 
		{
			// Sensitivity outside 10-60 is reset to 35, and TotalHeart is reset to 1 along with
			// it.
			if (PlayerPrefs.GetFloat ("ControlSensivity") >= 10 && PlayerPrefs.GetFloat ("ControlSensivity") <= 60) {

			} else
			{
				PlayerPrefs.SetFloat ("ControlSensivity", 35f);
				PlayerPrefs.SetInt ("TotalHeart", 1);
			}
			// A KabusCurrentLevel outside 0-10 resets both level keys to 0.
			if(PlayerPrefs.GetInt ("KabusCurrentLevel") >= 0 && PlayerPrefs.GetInt ("KabusCurrentLevel") <= 10)
			{
				
			}
			else
			{
				
				PlayerPrefs.SetInt ("KabusCurrentLevel", 0);
				PlayerPrefs.SetInt ("KacisCurrentLevel", 0);
				
			}

		}
	}
	public void ChangeLanguage(string Lang)
	{
		Language.SwitchLanguage (Lang);
		SetLanguage ();
	}
	private void SetLanguage()
	{
		GameObject.Find ("LowQualityButtonText").GetComponent<Text>().text = Language.Get ("LowQualityButton_Header");
		GameObject.Find ("MediumQualityButtonText").GetComponent<Text>().text = Language.Get ("MediumQualityButton_Header");
		GameObject.Find ("HighQualityButtonText").GetComponent<Text>().text = Language.Get ("HighQualityButton_Header");
		GameObject.Find ("Language Text").GetComponent<Text>().text = Language.Get ("OptionsLanguageSelections_Header");
		GameObject.Find ("Graphic Text").GetComponent<Text>().text = Language.Get ("OptionsGraphicSelections_Header");
		GameObject.Find ("OkText").GetComponent<Text>().text = Language.Get ("Ok_Note");
	}

	public void GraphicSettings(int index)
	{
		QualitySettings.SetQualityLevel(index);
		PlayerPrefs.SetInt ("QualityLevelIndex", index);
		// Only indices 0, 3 and 4 swap the background; other indices still set the quality level
		// but leave KaliteArkaPlanlar as it was. Example: index 3 shows element 1 and hides 0 and
		// 2.
		switch (index) 
		{
			case 0:
				KaliteArkaPlanlar [1].SetActive (false);
				KaliteArkaPlanlar [2].SetActive (false);
				KaliteArkaPlanlar [0].SetActive (true);
				break;
			
			case 3:
				KaliteArkaPlanlar [0].SetActive (false);
				KaliteArkaPlanlar [2].SetActive (false);
				KaliteArkaPlanlar [1].SetActive (true);
				break;

			case 4:
				KaliteArkaPlanlar [0].SetActive (false);
				KaliteArkaPlanlar [1].SetActive (false);
				KaliteArkaPlanlar [2].SetActive (true);
				break;
		}
	}

	public void ControlChange(int index)
	{
		PlayerPrefs.SetInt ("ControlIndex", index);
	}
	/// <summary>
	/// Reverses the hiding done in Awake, and also turns on LoadingScreen and
	/// BackGroundVideoCanvas.
	/// </summary>
	public void CloseFirstOpen()
	{
		MainCamera.SetActive (true);
		LoadingScreen.SetActive (true);
		BackGroundVideoCanvas.SetActive (true);
		foreach (GameObject i in MainCanvas)
		{
			i.SetActive (true);
		}
		FirstOpenPanel.SetActive (false);
		FirstOpenCamera.SetActive (false);
	}


	
}

/*
 * Main-menu controller: on Start it reads saved progress, language and quality from PlayerPrefs,
 * localises the menu labels, applies the graphics level, shows the heart count and unlocks level
 * buttons. Butonlar and Kilitler are laid out in blocks of ten: 0–9 driven by CurrentLevel, 10–19
 * by KabusCurrentLevel and 20–29 by KacisCurrentLevel, so both arrays need at least 30 entries.
 * The public methods are button handlers that reuse the same localisation and quality routines.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class SettingPrefs : MonoBehaviour {


	public int CurrentLevel;
	public int KabusCurrentLevel;
	public int KacisCurrentLevel;

	public string Dil = "EN";

	public Text text1;
	public Text text2;

	public int QualityLevelIndex;
	public int IsThereSave;

	 public  Button[] Butonlar;

	public GameObject[] Kilitler;

	public Button KabusBolumleriButton;
	public Button KacisBolumleriButton;
	public Image KabusBolumleriKilitImage;
	public Image KacisBolumleriKilitImage;

	public GameObject[] KaliteArkaPlanlar;



	public Text TotalHeartText;

	public GameObject ThanksPanel;
	public Text ThankPanelOkayText;

	public Text[] LevelHeaders;
	public Text[] GeneralHeaders;

	void Awake()
	{
		Analytics.CustomEvent ("MainMenuOpened");
		// Caps the frame rate for the whole application, not just this menu.
		Application.targetFrameRate = 75;
	}

	void Start()
	{
		// Resets ControlIndex to 0 every time the menu starts.
		PlayerPrefs.SetInt ("ControlIndex", 0); //0 yazilmali
		// CurrentLevel is fixed at 10 rather than read from PlayerPrefs, so all ten buttons of the
		// first block unlock.
		CurrentLevel = 10;
		KabusCurrentLevel = PlayerPrefs.GetInt("KabusCurrentLevel");
		KacisCurrentLevel = PlayerPrefs.GetInt("KacisCurrentLevel");
		IsThereSave = PlayerPrefs.GetInt ("IsThereSave");
		///Dil Secimi
		if (PlayerPrefs.GetString ("Language") != "") {
			Dil = PlayerPrefs.GetString ("Language");
		} else {
			// With no stored language the default Dil is saved, so later runs read it back.
			PlayerPrefs.SetString ("Language", Dil);
		} 
		LanguageSettings ();
		QualityLevelIndex = PlayerPrefs.GetInt("QualityLevelIndex");
		GraphicSettings (QualityLevelIndex);

		SetHeart ();

		// Zero progress still unlocks the first button of a block, and progress n unlocks its
		// first n buttons; for example, KabusCurrentLevel 3 unlocks 10, 11 and 12.
		if (CurrentLevel == 0) {
			Butonlar [0].interactable = true;
			Kilitler [0].SetActive (false);
		} else {
			for(int i = 0; i < CurrentLevel; i ++)
			{
				Butonlar [i].interactable = true;
				Kilitler [i].SetActive (false);

			}

		}


		if (KabusCurrentLevel == 0) 
		{
			Butonlar [10].interactable = true;
			Kilitler [10].SetActive (false);
		} 
		else 
		{
			for (int i = 10; i < KabusCurrentLevel + 10; i++) 
			{
				Butonlar [i].interactable = true;
				Kilitler [i].SetActive (false);

			}

		}

		if (KacisCurrentLevel == 0) 
		{
			Butonlar [20].interactable = true;
			Kilitler [20].SetActive (false);
		} 
		else 
		{
			for (int i = 20; i < KacisCurrentLevel + 20; i++) 
			{
				Butonlar [i].interactable = true;
				Kilitler [i].SetActive (false);

			}

		}

	}


	public void SetHeart()
	{
		// A missing TotalHeart counts as 1 and is shown as "1x".
		int HeartValue = PlayerPrefs.GetInt ("TotalHeart", 1);
		TotalHeartText.text = HeartValue.ToString () + "x";
	}


	public void OpenThanksPanel()
	{
		// Also logs an analytics event each time the panel opens.
		ThanksPanel.SetActive (true);
		Analytics.CustomEvent ("MainMenuRewardedPlayed");
	}

	public void CloseThankPanel()
	{
		ThanksPanel.SetActive (false);

	}

	public void NewGameButtonBehavior()
	{
		// IsThereSave is read once in Start; with no save, level 1 is chosen straight away,
		// otherwise NewGameMenu is shown through MenuManager.
		if (IsThereSave == 0) {

			GameObject.Find ("SplashScreen 1").GetComponent<LoadingScript> ().LevelİndexSelect (1);

		}
		else 
		{
			GameObject.Find ("MainCanvas").GetComponent<MenuManager> ().showMenu (GameObject.Find ("NewGameMenu").GetComponent<Menu> ());
			
		}

	}










	public void ChangeLanguage(string Lang)
	{
		// The Language table is switched first so that the refresh below reads the new strings.
		Language.SwitchLanguage (Lang);
		LanguageSettings ();

	}

	/// <summary>
	/// Writes localised strings into fixed slots, so GeneralHeaders needs at least 36 entries in
	/// this order; LevelHeaders[i] gets key Level(i+1), so slot 0 reads Level1.
	/// </summary>
	void LanguageSettings()
	{
		GeneralHeaders [0].text = Language.Get ("MainMenu_Header");
		GeneralHeaders [1].text = Language.Get ("NewGameButton_Header");
		GeneralHeaders [2].text = Language.Get ("SelectLevelButton_Header");
		GeneralHeaders [3].text = Language.Get ("StoryButton_Header");
		GeneralHeaders [4].text = Language.Get ("AboutUsButton_Header");
		GeneralHeaders [5].text = Language.Get ("OptionsButton_Header");
		GeneralHeaders [6].text = Language.Get ("ExıtButton_Header");
		GeneralHeaders [7].text = Language.Get ("OptionsMenu_Header");
		GeneralHeaders [8].text = Language.Get ("RetunButton_Header");
		GeneralHeaders [9].text = Language.Get ("LowQualityButton_Header");
		GeneralHeaders [10].text = Language.Get ("MediumQualityButton_Header");
		GeneralHeaders [11].text = Language.Get ("HighQualityButton_Header");
		GeneralHeaders [12].text = Language.Get ("OptionsLanguageSelections_Header");
		GeneralHeaders [13].text = Language.Get ("OptionsGraphicSelections_Header");
		GeneralHeaders [14].text = Language.Get ("SelectLevel_Header");
		GeneralHeaders [15].text = Language.Get ("SelectLevel_Header");
		GeneralHeaders [16].text = Language.Get ("SelectLevel_Header");

		for (int i = 0; i < LevelHeaders.Length; i++) 
		{
			string h = "Level" + (i + 1).ToString ();
			LevelHeaders [i].text = Language.Get (h);
		}

		GeneralHeaders [17].text = Language.Get ("RetunButton_Header");
		GeneralHeaders [18].text = Language.Get ("RetunButton_Header");
		GeneralHeaders [19].text = Language.Get ("RetunButton_Header");
		GeneralHeaders [20].text = Language.Get ("RetunButton_Header");
		GeneralHeaders [21].text = Language.Get ("StoryFullText");
		text1.text = Language.Get ("RetunButton_Header");
		GeneralHeaders [22].text = Language.Get ("AboutUsFullText");
		text2.text = Language.Get ("RetunButton_Header");
		GeneralHeaders [23].text = Language.Get ("Yes");
		GeneralHeaders [24].text = Language.Get ("No");
		GeneralHeaders [25].text = Language.Get ("ExitCheck_Header");
		GeneralHeaders [26].text = Language.Get ("Yes");
		GeneralHeaders [27].text = Language.Get ("No");
		GeneralHeaders [28].text = Language.Get ("NewGameCheck_Header");
		GeneralHeaders [29].text = Language.Get ("Loading_Title");
		GeneralHeaders [30].text = Language.Get ("Hikaye_Note");
		GeneralHeaders [31].text = Language.Get ("Kabus_Note");
		GeneralHeaders [32].text = Language.Get ("Kacis_Note");
		GeneralHeaders [33].text = Language.Get ("OtherGamesNote");
		GeneralHeaders [34].text = Language.Get ("ComingsoonNote");
		GeneralHeaders [35].text = Language.Get ("ComingsoonNote");
		ThankPanelOkayText.text = Language.Get ("Ok_Note");
	}

	public void GraphicSettings(int index)
	{
		// The level is applied and saved before the background switch, so any index persists even
		// when no background matches it.
		QualitySettings.SetQualityLevel (index);
		PlayerPrefs.SetInt ("QualityLevelIndex", index);

		// Only 0, 3 and 4 select one of the three KaliteArkaPlanlar objects and hide the other
		// two; other indices leave them as they were.
		switch (index) {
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

		default:
			break;

		}
	}



}

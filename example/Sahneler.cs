/*
 * Builds the game's two scenes in code for the Host: Kaydet registers one builder per build index,
 * and each builder makes named objects through Obje and Yeni and fills in the fields the game's
 * scripts read. AnaMenu sets up the first-open panel and the main canvas with its menus and 30
 * locked level buttons; Bolum1 places a player, a collectible key tied to a note, and an exit that
 * needs one object. Kaydet has to run before any load.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes of the start, built as the Unity editor's scenes would hold them: the main menu
/// (index 0) and level 1 (index 1).
/// </summary>
public static class Sahneler {
	/// <summary>
	/// A load of an index not registered here gives an empty scene named "", since Host's LoadScene
	/// then finds no builder.
	/// </summary>
	public static void Kaydet()
	{
		Host.AddScene (0, "MainMenu", AnaMenu);
		Host.AddScene (1, "Level1", Bolum1);
	}

	public static T Yeni<T>(string ad, GameObject ebeveyn = null, bool aktif = true) where T : Component
	{
		return Obje (ad, ebeveyn, aktif).AddComponent<T> ();
	}

	public static GameObject Obje(string ad, GameObject ebeveyn = null, bool aktif = true)
	{
		GameObject obje = new GameObject (ad);
		if (ebeveyn != null) obje.transform.parent = ebeveyn.transform;
		// Objects made with aktif false, such as FirstOpenPanel, the thanks panel and the note,
		// start hidden.
		obje.SetActive (aktif);
		return obje;
	}

	static Text[] Yazilar(string ad, int adet, GameObject ebeveyn)
	{
		Text[] yazilar = new Text[adet];
		// Names carry their index: ad "LevelHeader" and adet 3 give LevelHeader0, LevelHeader1 and
		// LevelHeader2.
		for (int i = 0; i < adet; i++) yazilar [i] = Yeni<Text> (ad + i, ebeveyn);
		return yazilar;
	}

	static GameObject[] Objeler(string ad, int adet, GameObject ebeveyn)
	{
		GameObject[] objeler = new GameObject[adet];
		for (int i = 0; i < adet; i++) objeler [i] = Obje (ad + i, ebeveyn);
		return objeler;
	}

	public static void AnaMenu()
	{
		FirstOpen ilkAcilis = Yeni<FirstOpen> ("FirstOpen");
		ilkAcilis.MainCamera = Yeni<Camera> ("Main Camera").gameObject;
		ilkAcilis.LoadingScreen = Yeni<LoadingScript> ("SplashScreen 1").gameObject;
		ilkAcilis.BackGroundVideoCanvas = Obje ("BackGroundVideoCanvas");
		GameObject kanvas = Obje ("MainCanvas");
		ilkAcilis.MainCanvas = new GameObject[] { kanvas };
		ilkAcilis.FirstOpenPanel = Obje ("FirstOpenPanel", null, false);
		ilkAcilis.FirstOpenCamera = Yeni<Camera> ("FirstOpenCamera", null, false).gameObject;
		// Program reads these six texts back by name through GameObject.Find.
		foreach (string ad in new string[] { "LowQualityButtonText", "MediumQualityButtonText", "HighQualityButtonText", "Language Text", "Graphic Text", "OkText" })
			Yeni<Text> (ad, ilkAcilis.FirstOpenPanel);
		ilkAcilis.KaliteArkaPlanlar = Objeler ("IlkKaliteArkaPlan", 3, ilkAcilis.FirstOpenPanel);

		Menu anaMenu = Yeni<Menu> ("MainMenu", kanvas);
		// The main menu starts with IsOpen set, matching CurrentMenu below, which
		// MenuManager.showMenu closes before it opens the next menu.
		anaMenu.gameObject.AddComponent<Animator> ().SetBool ("IsOpen", true);
		kanvas.AddComponent<MenuManager> ().CurrentMenu = anaMenu;
		Yeni<Menu> ("NewGameMenu", kanvas).gameObject.AddComponent<Animator> ();
		SettingPrefs ayarlar = kanvas.AddComponent<SettingPrefs> ();
		ayarlar.text1 = Yeni<Text> ("StoryReturnText", kanvas);
		ayarlar.text2 = Yeni<Text> ("AboutUsReturnText", kanvas);
		ayarlar.Butonlar = new Button[30];
		ayarlar.Kilitler = new GameObject[30];
		// Butonlar[i] and Kilitler[i] pair up: button i starts non-interactable and holds a child
		// named Lock plus i.
		for (int i = 0; i < 30; i++) {
			ayarlar.Butonlar [i] = Yeni<Button> ("LevelButton" + i, kanvas);
			ayarlar.Butonlar [i].interactable = false;
			ayarlar.Kilitler [i] = Obje ("Lock" + i, ayarlar.Butonlar [i].gameObject);
		}
		ayarlar.TotalHeartText = Yeni<Text> ("TotalHeartText", kanvas);
		ayarlar.ThanksPanel = Obje ("ThanksPanel", kanvas, false);
		ayarlar.ThankPanelOkayText = Yeni<Text> ("ThankPanelOkayText", ayarlar.ThanksPanel);
		ayarlar.LevelHeaders = Yazilar ("LevelHeader", 30, kanvas);
		ayarlar.GeneralHeaders = Yazilar ("GeneralHeader", 36, kanvas);
		ayarlar.KaliteArkaPlanlar = Objeler ("KaliteArkaPlan", 3, kanvas);
		Yeni<TumReklamlarınKombini> ("Reklamlar").AnaMenuSettings = ayarlar;
	}

	public static void Bolum1()
	{
		ItemToplama oyuncu = Yeni<ItemToplama> ("Player");
		oyuncu.TipIndex = 1;
		oyuncu.transform.position = new Vector3 (0, 1, 0);
		Yeni<Text> ("ObjeToplamUI");

		NotlarKontrol notlar = Yeni<NotlarKontrol> ("Notlar");
		notlar.Notlar = new GameObject[] { Obje ("Not0", notlar.gameObject, false) };
		ToplanabilenNesnelerBabasız anahtar = Yeni<ToplanabilenNesnelerBabasız> ("Anahtar");
		anahtar.tag = "ToplanabilenNesne";
		// The key sits 2 units along z from the player at (0, 1, 0); with BoxCollider's default
		// size its box spans z from 1.5 to 2.5.
		anahtar.transform.position = new Vector3 (0, 1, 2);
		anahtar.gameObject.AddComponent<BoxCollider> ();
		anahtar.gameObject.AddComponent<AudioSource> ().clip = new AudioClip { length = 1 };
		anahtar.Notlar = notlar;
		anahtar.ArayuzNotVarMi = 1;

		KacisBolumleriItemGecme cikis = Yeni<KacisBolumleriItemGecme> ("Cikis");
		cikis.transform.position = new Vector3 (0, 1, 10);
		cikis.gameObject.AddComponent<BoxCollider> ();
		cikis.GerekliObjeSayisi = 1;
		cikis.LevelSelectButtonIndex = 2;
		// Starts inactive; Program reads its activeSelf after BolumuGec.
		cikis.SplashScreen = Obje ("SplashScreen", null, false);
	}
}

/*
 * Plays the game headless through one fixed session and prints what it shows: it registers the
 * scenes, loads the main menu, reads the first-open texts in English and then Turkish, starts a
 * new game, clicks, waits, triggers the exit, and ends with the saved prefs and any script
 * exceptions.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does what the Unity player would do with the game's scenes, frame by frame.
/// </summary>
class Program {
	static string Yazi(string ad)
	{
		return GameObject.Find (ad).GetComponent<Text> ().text;
	}

	static void IlkAcilisYazilari(string baslik)
	{
		Console.WriteLine (baslik + ": " + string.Join (" | ", new string[] { Yazi ("LowQualityButtonText"), Yazi ("MediumQualityButtonText"), Yazi ("HighQualityButtonText"), Yazi ("Language Text"), Yazi ("Graphic Text"), Yazi ("OkText") }));
	}

	static void Kayit()
	{
		// A key that was never set reads as 0 here, since the stub's getters fall back to their
		// default of 0.
		Console.WriteLine ("Kayıt: CurrentLevel " + PlayerPrefs.GetInt ("CurrentLevel") + ", IsThereSave " + PlayerPrefs.GetInt ("IsThereSave") + ", TotalHeart " + PlayerPrefs.GetInt ("TotalHeart") + ", ControlSensivity " + PlayerPrefs.GetFloat ("ControlSensivity"));
	}

	static void Main()
	{
		Host.Reset ();
		Sahneler.Kaydet ();
		// Host carries out a requested load only at the end of a Frame, so the first Frame builds
		// the menu and the second is the first to run its scripts.
		Application.LoadLevel (0);
		Host.Frame ();
		Host.Frame ();
		Console.WriteLine ("Sahne " + Application.loadedLevel + " " + Application.loadedLevelName + ", ilk açılış");
		IlkAcilisYazilari ("İlk açılış (EN)");
		FirstOpen ilkAcilis = GameObject.Find ("FirstOpen").GetComponent<FirstOpen> ();
		ilkAcilis.ChangeLanguage ("TR");
		IlkAcilisYazilari ("İlk açılış (TR)");
		Kayit ();

		ilkAcilis.CloseFirstOpen ();
		Host.Frame ();
		SettingPrefs ayarlar = GameObject.Find ("MainCanvas").GetComponent<SettingPrefs> ();
		Console.WriteLine ("Ana menü: " + ayarlar.GeneralHeaders [0].text + " | " + ayarlar.GeneralHeaders [1].text + " | " + ayarlar.GeneralHeaders [2].text + " | kalp " + ayarlar.TotalHeartText.text + " | " + ayarlar.LevelHeaders [0].text);

		ayarlar.NewGameButtonBehavior ();
		Host.Frame ();
		Host.Frame ();
		Console.WriteLine ("Yeni oyun: sahne " + Application.loadedLevel + " " + Application.loadedLevelName + ", toplanan " + Yazi ("ObjeToplamUI"));

		// With the stub's fixed 1920 by 1080 screen this queues a click at (960, 540), seen only
		// during the next Frame.
		Host.Click (Screen.width / 2, Screen.height / 2);
		Host.Frame ();
		Host.Frame ();
		Console.WriteLine ("Tıklama: toplanan " + Yazi ("ObjeToplamUI") + ", not açık: " + (GameObject.Find ("Not0") != null));
		// This is 75 frames of 0.02 seconds.
		Host.Run (1.5f);
		Console.WriteLine ("Anahtar sahnede: " + (GameObject.Find ("Anahtar") != null));

		GameObject.Find ("Cikis").GetComponent<KacisBolumleriItemGecme> ().BolumuGec ();
		Host.Frame ();
		Console.WriteLine ("Çıkış: bitiş ekranı " + GameObject.Find ("SplashScreen").activeSelf + ", zaman ölçeği " + Time.timeScale);
		Kayit ();
		// Host records each exception a script threw as a line starting with "Exception".
		foreach (string satir in Host.Log)
			if (satir.StartsWith ("Exception")) Console.WriteLine (satir);
	}
}

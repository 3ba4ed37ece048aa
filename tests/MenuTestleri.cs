/*
 * Tests for the menus, saved settings, loading screen, scene reloads, pause, quality buttons,
 * rewarded ads and language lookup. Most tests open scene 0 through MenuAc, or through AnaMenuAc,
 * which first stores the prefs the menu reads. They then check what the scripts write to
 * PlayerPrefs and QualitySettings, which objects they show and which texts they translate. Scene
 * changes are read from Application.loadedLevel after a further Host.Frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestleri : OyunTesti {
	/// <summary>
	/// On a first launch the FirstOpen panel and camera replace the main view and English texts
	/// show. Quality 0 is set, and the defaults FirstOpen 1, sensitivity 35, one heart and control
	/// 0 are written. Among the quality buttons, 3 lights the second background and 2 lights the
	/// third.
	/// </summary>
	[Fact]
	public void IlkAcilisVarsayilanlariYazarVePaneliGosterir() {
		FirstOpen ilk = MenuAc();
		Assert.False(ilk.MainCamera.activeSelf || ilk.MainCanvas[0].activeSelf);
		Assert.True(ilk.FirstOpenPanel.activeSelf && ilk.FirstOpenCamera.activeSelf);
		Assert.Equal(("Graphics", "OK"), (Yazi("Graphic Text"), Yazi("OkText")));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(ilk.KaliteArkaPlanlar[0].activeSelf);
		Assert.Equal((1, 35f, 1, 0), (PlayerPrefs.GetInt("FirstOpen"), PlayerPrefs.GetFloat("ControlSensivity"), PlayerPrefs.GetInt("TotalHeart"), PlayerPrefs.GetInt("ControlIndex")));

		ilk.ChangeLanguage("TR");
		Assert.Equal("Grafik", Yazi("Graphic Text"));
		ilk.GraphicSettings(3);
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(ilk.KaliteArkaPlanlar, o => o.activeSelf));
		ilk.GraphicSettings(4);
		ilk.GraphicSettings(2);
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(ilk.KaliteArkaPlanlar, o => o.activeSelf));
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		ilk.ControlChange(1);
		Assert.Equal(1, PlayerPrefs.GetInt("ControlIndex"));

		ilk.CloseFirstOpen();
		Assert.True(ilk.MainCamera.activeSelf && ilk.LoadingScreen.activeSelf && ilk.BackGroundVideoCanvas.activeSelf && ilk.MainCanvas[0].activeSelf);
		Assert.False(ilk.FirstOpenPanel.activeSelf || ilk.FirstOpenCamera.activeSelf);
	}

	/// <summary>
	/// Row one stores ControlSensivity 5, TotalHeart 3 and KabusCurrentLevel 12 and expects 35, 1
	/// and 0 back, with KacisCurrentLevel also dropping from 4 to 0. In row two the values 40, 3
	/// and 5 stay, and KacisCurrentLevel keeps 4.
	/// </summary>
	[Theory]
	[InlineData(5f, 3, 12, 35f, 1, 0, 0)]
	[InlineData(40f, 3, 5, 40f, 3, 5, 4)]
	public void SonrakiAcilisBozukKayitlariOnarir(float hassasiyet, int kalp, int kabus, float yeniHassasiyet, int yeniKalp, int yeniKabus, int yeniKacis) {
		PlayerPrefs.SetInt("FirstOpen", 1);
		PlayerPrefs.SetFloat("ControlSensivity", hassasiyet);
		PlayerPrefs.SetInt("TotalHeart", kalp);
		PlayerPrefs.SetInt("KabusCurrentLevel", kabus);
		PlayerPrefs.SetInt("KacisCurrentLevel", 4);
		FirstOpen ilk = MenuAc();
		Assert.True(ilk.MainCamera.activeSelf);
		Assert.False(ilk.FirstOpenPanel.activeSelf);
		Assert.Equal((yeniHassasiyet, yeniKalp, yeniKabus, yeniKacis), (PlayerPrefs.GetFloat("ControlSensivity"), PlayerPrefs.GetInt("TotalHeart"), PlayerPrefs.GetInt("KabusCurrentLevel"), PlayerPrefs.GetInt("KacisCurrentLevel")));
	}

	static SettingPrefs AnaMenuAc(int kalp) {
		PlayerPrefs.SetInt("FirstOpen", 1);
		PlayerPrefs.SetFloat("ControlSensivity", 35);
		PlayerPrefs.SetInt("TotalHeart", kalp);
		MenuAc();
		Host.Frame();
		return GameObject.Find("MainCanvas").GetComponent<SettingPrefs>();
	}

	[Fact]
	public void AnaMenuKayitliIlerlemeyleKilitAcarVeCevirir() {
		PlayerPrefs.SetInt("KabusCurrentLevel", 3);
		PlayerPrefs.SetInt("QualityLevelIndex", 4);
		SettingPrefs menu = AnaMenuAc(3);
		// With KabusCurrentLevel 3, level buttons 0 to 12 and button 20 must be usable, and each
		// of the other 30 buttons must be locked.
		for (int i = 0; i < 30; i++) {
			bool acik = i < 13 || i == 20;
			Assert.Equal(acik, menu.Butonlar[i].interactable);
			Assert.Equal(!acik, menu.Kilitler[i].activeSelf);
		}
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(menu.KaliteArkaPlanlar, o => o.activeSelf));
		Assert.Equal("3x", menu.TotalHeartText.text);
		Assert.Equal(new[] { "Main Menu", "Coming soon", "Level 30", "OK" }, new[] { menu.GeneralHeaders[0].text, menu.GeneralHeaders[35].text, menu.LevelHeaders[29].text, menu.ThankPanelOkayText.text });

		menu.ChangeLanguage("TR");
		Assert.Equal(new[] { "Ana Menü", "Bölüm 1", "Geri", "Geri" }, new[] { menu.GeneralHeaders[0].text, menu.LevelHeaders[0].text, menu.text1.text, menu.text2.text });
		menu.OpenThanksPanel();
		Assert.True(menu.ThanksPanel.activeSelf);
		menu.CloseThankPanel();
		Assert.False(menu.ThanksPanel.activeSelf);
		menu.GraphicSettings(3);
		Assert.Equal(3, PlayerPrefs.GetInt("QualityLevelIndex"));
		Assert.True(menu.KaliteArkaPlanlar[1].activeSelf);
	}

	/// <summary>
	/// With no IsThereSave key, a new game goes straight to Level1 on the next frame.
	/// </summary>
	[Fact]
	public void YeniOyunKayitYoksaBolum1iYukler() {
		AnaMenuAc(1).NewGameButtonBehavior();
		Host.Frame();
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	/// <summary>
	/// With a save, the new-game confirmation menu opens in place of the main menu and scene 0
	/// stays loaded.
	/// </summary>
	[Fact]
	public void YeniOyunKayitVarsaOnayMenusunuAcar() {
		PlayerPrefs.SetInt("IsThereSave", 1);
		AnaMenuAc(1).NewGameButtonBehavior();
		Assert.True(GameObject.Find("NewGameMenu").GetComponent<Animator>().GetBool("IsOpen"));
		Assert.False(GameObject.Find("MainMenu").GetComponent<Animator>().GetBool("IsOpen"));
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void OdulluVideoKalpEklerTesekkurPaneliniAcar() {
		SettingPrefs menu = AnaMenuAc(1);
		// The stored heart is wiped first. The rewarded video is still expected to leave 2 in
		// PlayerPrefs and 2x in the menu's heart text.
		PlayerPrefs.DeleteAll();
		GameObject.Find("Reklamlar").GetComponent<TumReklamlarınKombini>().ShowMainMenuRewardedVideo();
		Assert.Equal((2, "2x"), (PlayerPrefs.GetInt("TotalHeart"), menu.TotalHeartText.text));
		Assert.True(menu.ThanksPanel.activeSelf);

		// A second ad object made by the test, not the scene's Reklamlar, must leave the hearts at
		// 2.
		Yeni<TumReklamlarınKombini>("MenusuzReklam").ShowMainMenuRewardedVideo();
		Assert.Equal(2, PlayerPrefs.GetInt("TotalHeart"));
	}

	[Fact]
	public void YuklemeEkraniBekleyipCubuguDoldururVeSonrakiBolumuYukler() {
		Yeni<Text>("ObjeToplamUI");
		Obje("SettingsButton");
		Yeni<Text>("LoadingText");
		MiniLoading yukleme = Yeni<MiniLoading>("Loading");
		yukleme.loadingBar = Yeni<Image>("Bar");
		yukleme.percent = Yeni<Text>("Percent");
		yukleme.NextLevelIndex = 2;
		yukleme.CallAds = Yeni<TumReklamlarınKombini>("Reklamlar");
		// timeScale is set to 0 first so the assert can see the loader restore it to 1 in its
		// first frame. That frame also takes ObjeToplamUI and SettingsButton out of Find's reach.
		Time.timeScale = 0;
		Host.Frame(0.1f);
		Assert.Null(GameObject.Find("ObjeToplamUI"));
		Assert.Null(GameObject.Find("SettingsButton"));
		Assert.Equal("Loading", Yazi("LoadingText"));
		Assert.Equal(1, Time.timeScale);
		// At 1.4 s in total the bar is still empty and scene 0 is still loaded. By 1.8 s the bar
		// is full, reads 100, and scene 2, the NextLevelIndex, is loaded.
		Host.Run(1.3f, 0.1f);
		Assert.Equal((0f, 0), (yukleme.loadingBar.fillAmount, Application.loadedLevel));
		Host.Run(0.4f, 0.1f);
		Assert.Equal((1f, "100", 2), (yukleme.loadingBar.fillAmount, yukleme.percent.text, Application.loadedLevel));
	}

	[Fact]
	public void SahneYuklemeVeYenidenBaslatma() {
		Sahneler.Kaydet();
		Yeni<SceneManager>("Sahne").SceneLoad("Level1");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Host.Frame();
		GameObject anahtar = GameObject.Find("Anahtar");
		// Setting Check on the first Anahtar lets the assert show that Restart reloads Level1 with
		// new objects: the old Anahtar reads as destroyed and the new one has Check false.
		anahtar.GetComponent<ToplanabilenNesnelerBabasız>().Check = true;
		Yeni<RestartMap>("Restart").Restart();
		Host.Frame();
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(anahtar || GameObject.Find("Anahtar").GetComponent<ToplanabilenNesnelerBabasız>().Check);
	}

	[Fact]
	public void DuraklatmaZamaniVeSesiKesipGeriVerir() {
		// The odd starting values show that the first frame resets timeScale and volume to 1.
		// Pausing sets both to 0, and resuming gives back the 0.5 timeScale held before the pause,
		// with a volume of 1.
		Time.timeScale = 0.3f;
		AudioListener.volume = 0.2f;
		InGameMenu menu = Yeni<InGameMenu>("InGameMenu");
		Host.Frame();
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
		Time.timeScale = 0.5f;
		menu.OnMenuStatusChange();
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		menu.OnMenuStatusChange();
		Assert.Equal((0.5f, 1f), (Time.timeScale, AudioListener.volume));
	}

	[Fact]
	public void KaliteButonlari() {
		SetQuality kalite = Yeni<SetQuality>("Kalite");
		kalite.SetMedium();
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		kalite.SetHigh();
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		kalite.SetLow();
		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void SosyalPanelAcilipKapanir() {
		SocialMenu sosyal = Yeni<SocialMenu>("Sosyal");
		sosyal.anim = sosyal.gameObject.AddComponent<Animator>();
		sosyal.ChangeStatus();
		Assert.True(sosyal.anim.GetBool("IsOpen"));
		sosyal.ChangeStatus();
		Assert.False(sosyal.anim.GetBool("IsOpen"));
	}

	[Fact]
	public void BitisVideosundanSonraMenuCevrilmisAcilir() {
		// Scene 10 is loaded first. After 66 s TasvirScript has saved CurrentLevel 10 but not yet
		// shown the canvas. By 68 s the canvas with English button texts replaces the video.
		// ReplayScene then reloads scene 10, and OpenMainMenu loads scene 13.
		Application.LoadLevel(10);
		Host.Frame();
		TasvirScript tasvir = Yeni<TasvirScript>("Tasvir");
		tasvir.Canvas = Obje("Canvas", null, false);
		Yeni<Text>("BackToMainMenuButtonText", tasvir.Canvas);
		Yeni<Text>("ReplayButtonText", tasvir.Canvas);
		tasvir.Video = Obje("Video");
		Host.Run(66, 1);
		Assert.Equal(10, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.False(tasvir.Canvas.activeSelf);
		Host.Run(2, 1);
		Assert.True(tasvir.Canvas.activeSelf);
		Assert.False(tasvir.Video.activeSelf);
		Assert.Equal(("Main Menu", "Watch Again"), (Yazi("BackToMainMenuButtonText"), Yazi("ReplayButtonText")));
		tasvir.ReplayScene();
		Host.Frame();
		Assert.Equal(10, Application.loadedLevel);
		Assert.False(tasvir);
		Yeni<TasvirScript>("Tasvir").OpenMainMenu();
		Host.Frame();
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void DilIngilizceBaslarCevirirVeGeriDuser() {
		// English is the starting language. SwitchLanguage accepts lower-case tr, an unknown code
		// such as DE falls back to English, and an unknown key comes back as itself.
		Assert.Equal("OK", Language.Get("Ok_Note"));
		Language.SwitchLanguage("tr");
		Assert.Equal(("TR", "Tamam"), (Language.CurrentLanguage(), Language.Get("Ok_Note")));
		Language.SwitchLanguage("DE");
		Assert.Equal(("OK", "YokBoyleAnahtar"), (Language.Get("Ok_Note"), Language.Get("YokBoyleAnahtar")));
	}
}

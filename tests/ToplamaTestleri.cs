/*
 * Builds small scenes for the collectible, exit-door, switch-box and level-timer components
 * through the base class helpers, then drives them by direct method calls or simulated clicks and
 * frames through Host. It asserts on audio, outlines, UI text, PlayerPrefs and Time.timeScale.
 * Several counters under test are static fields, such as BulunanObjeSayisi and AcilanSalterSayisi,
 * which outlive a single test, so many tests assign them before acting. Timed behaviour is checked
 * by running Host to just before and just after a threshold, so each pair of runs brackets a
 * delay.
 */
using System;
using cakeslice;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ToplamaTestleri : OyunTesti {
	/// <summary>
	/// Loads the scene by build index and runs one frame. The save tests choose the index to pick
	/// the PlayerPrefs key they expect; in the data below, 12 goes with KabusCurrentLevel and 25
	/// with KacisCurrentLevel.
	/// </summary>
	static void Sahne(int index) {
		Application.LoadLevel(index);
		Host.Frame();
	}

	/// <summary>
	/// Builds a clickable target. The tag matters: the Untagged case below must not be collected.
	/// Distance 2 is expected within reach and 4 out of it. The collider gives the click something
	/// to hit, and Ses gives the target the AudioSource that Tikla reads back.
	/// </summary>
	static GameObject Hedef(string ad, float uzaklik = 2, string etiket = "ToplanabilenNesne") {
		GameObject hedef = Obje(ad);
		hedef.tag = etiket;
		hedef.transform.position = new Vector3(0, 0, uzaklik);
		hedef.AddComponent<BoxCollider>();
		Ses(hedef.transform);
		return hedef;
	}

	/// <summary>
	/// Creates a player ItemToplama whose TipIndex selects which component the click looks for. One
	/// frame lets it initialise, then the click at the screen origin is followed by a frame for the
	/// response. Success is judged only by the target's sound playing.
	/// </summary>
	static bool Tikla(int tip, GameObject hedef) {
		Yeni<ItemToplama>("Oyuncu").TipIndex = tip;
		Host.Frame();
		Host.Click(0, 0);
		Host.Frame();
		return hedef.GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void TiklamaTipIndexinSectigiNesneyiToplar() {
		// Array position is the TipIndex that must collect that type: index 0 is
		// ToplanabilenNesneler and 7 is ToplanaBilenNesnelerBabasizV2, matching the Tikla(7, ...)
		// calls below.
		Type[] tipler = { typeof(ToplanabilenNesneler), typeof(ToplanabilenNesnelerBabasız), typeof(Dream7BicakAlma), typeof(BolumKapisiAnahtari), typeof(CornerRotater), typeof(ElektirikKutulariAna), typeof(ElektirikKutusuYavru), typeof(ToplanaBilenNesnelerBabasizV2) };
		for (int tip = 0; tip < tipler.Length; tip++) {
			// A fresh scene per type keeps only one candidate component present when the click
			// lands.
			Host.Reset();
			Yeni<Text>("ObjeToplamUI");
			GameObject hedef = Hedef("Hedef");
			// An open container is attached because the container-held pickup is expected to count
			// only when open, as DolaptakiNesne's closed case shows.
			hedef.AddComponent<NesnelerinHareketi>().open = true;
			hedef.AddComponent<Outline>();
			Component c = hedef.AddComponent(tipler[tip]);
			// Types whose handlers use extra references get them here, the same ones later tests
			// set: a parent object, or a required switch count with clips or a spotlight.
			if (c is ToplanabilenNesneler n) n.Babası = hedef;
			if (c is ElektirikKutulariAna ana) { ana.GerekliSalterSayisi = 2; ana.Sesler = new AudioClip[2]; }
			if (c is ElektirikKutusuYavru yavru) { yavru.GerekliSalterSayisi = 2; yavru.SpotLight = Obje("Spot", null, false); }
			// CornerRotater responds by turning rather than by sound, so a changed rotation also
			// counts as a response.
			Assert.True(Tikla(tip, hedef) || hedef.transform.rotation != Quaternion.identity, "TipIndex " + tip);
		}
		// Each switch-box type was clicked once in the loop, so each static opened-switch counter
		// is expected to read 1.
		Assert.Equal((1, 1), (ElektirikKutulariAna.AcilanSalterSayisi, ElektirikKutusuYavru.AcilanSalterSayisi));

		Host.Reset();
		// This knife is expected to be collected with TipIndex 0 because of its FabrikaOzelAnahtar
		// tag.
		Hedef("Bicak", 2, "FabrikaOzelAnahtar").AddComponent<FabrikaKacisBicaklarinHareketi>();
		Assert.True(Tikla(0, GameObject.Find("Bicak")));
		Host.Reset();
		// Negative cases: at distance 4 the click is expected to be out of reach. Without the
		// ToplanabilenNesne tag the object is ignored even at distance 2.
		Hedef("Uzak", 4).AddComponent<ToplanaBilenNesnelerBabasizV2>();
		Assert.False(Tikla(7, GameObject.Find("Uzak")));
		Host.Reset();
		Hedef("Etiketsiz", 2, "Untagged").AddComponent<ToplanaBilenNesnelerBabasizV2>();
		Assert.False(Tikla(7, GameObject.Find("Etiketsiz")));
	}
	/// <summary>
	/// Outlines start disabled by default so a test can see whether the code under test switched
	/// one on. Cizgi(true) lets a test check that it is switched off.
	/// </summary>
	static Outline Cizgi(bool acik = false) {
		Outline cizgi = Yeni<Outline>("Cizgi");
		cizgi.enabled = acik;
		return cizgi;
	}

	/// <summary>
	/// Puts the collectible under a NesnelerinHareketi container whose open flag decides whether
	/// pickup goes through. Babası points at the item itself, so the item is the object later
	/// expected to disappear.
	/// </summary>
	static ToplanabilenNesneler DolaptakiNesne(bool dolapAcik) {
		NesnelerinHareketi dolap = Yeni<NesnelerinHareketi>("Dolap");
		dolap.open = dolapAcik;
		ToplanabilenNesneler nesne = Yeni<ToplanabilenNesneler>("Nesne", dolap.gameObject);
		nesne.Babası = nesne.gameObject;
		Ses(nesne);
		return nesne;
	}

	[Fact]
	public void DolaptakiNesneAcikkenSayilirVeSesindenSonraGider() {
		// The door counter is static, so it is zeroed to keep the count assertion independent of
		// other tests.
		KacısBolumleriKapı.BulunanObjeSayisi = 0;
		ToplanabilenNesneler nesne = DolaptakiNesne(true);
		// Every optional branch is enabled so one pickup exercises the single outline, counted
		// outline, rigidbody release and counted subtitle together.
		nesne.TekilOutlineAcilacakMi = nesne.AdetliOutlineAcilacakMi = nesne.RigidBodyAktifMi = nesne.AltyaziVarMi = true;
		nesne.TekilOutlineObje = Cizgi();
		nesne.AdetliOutlineObje = Yeni<AdetliOutlineEffect>("Adetli");
		nesne.CogulRigidBody = new[] { Yeni<Rigidbody>("Govde") };
		nesne.CogulRigidBody[0].isKinematic = true;
		nesne.AdetliAltyazi = Yeni<AdetliAltyaziTetik>("Altyazi");
		Host.Frame();
		// GetItem is called twice; the counters below must still read 1, so a repeated call adds
		// nothing.
		nesne.GetItem();
		nesne.GetItem();
		Assert.True(nesne.GetComponent<AudioSource>().isPlaying && nesne.TekilOutlineObje.enabled);
		// With both outline flags set, only the single-outline branch is expected to run, leaving
		// the counted outline at 0.
		Assert.Equal(0, nesne.AdetliOutlineObje.BulunanAdet);
		Assert.False(nesne.CogulRigidBody[0].isKinematic);
		Assert.Equal((1, 1), (nesne.AdetliAltyazi.BulunanAdet, KacısBolumleriKapı.BulunanObjeSayisi));
		// Destruction is delayed: the object still exists after 0.9 s and is gone by 1.1 s. Unity
		// objects convert to false once destroyed, which these asserts rely on.
		Host.Run(0.9f, 0.1f);
		Assert.True(nesne);
		Host.Run(0.2f, 0.1f);
		Assert.False(nesne);
	}

	[Fact]
	public void OutlineDallariVeKapaliDolap() {
		KacısBolumleriKapı.BulunanObjeSayisi = 0;
		// cogul sits in a closed container, so its first GetItem must have no effect; the other
		// two are open.
		ToplanabilenNesneler tekil = DolaptakiNesne(true), adetli = DolaptakiNesne(true), cogul = DolaptakiNesne(false);
		tekil.TekilOutlineAcilacakMi = adetli.AdetliOutlineAcilacakMi = cogul.CogulOutlineAcilacakMi = true;
		// This outline starts enabled and is expected off after collecting. The previous test went
		// from off to on, so collecting flips its state.
		tekil.TekilOutlineObje = Cizgi(true);
		adetli.AdetliOutlineObje = Yeni<AdetliOutlineEffect>("Adetli");
		cogul.CogulOutlineObje = new[] { Cizgi(), Cizgi() };
		Host.Frame();
		tekil.GetItem();
		adetli.GetItem();
		cogul.GetItem();
		// cogul's outlines stay off because the closed container blocked its pickup.
		Assert.False(tekil.TekilOutlineObje.enabled || cogul.CogulOutlineObje[0].enabled);
		Assert.Equal(1, adetli.AdetliOutlineObje.BulunanAdet);
		// Opening the container lets the second GetItem through and enable every outline in the
		// array.
		cogul.GetComponentInParent<NesnelerinHareketi>().open = true;
		cogul.GetItem();
		Assert.True(cogul.CogulOutlineObje[0].enabled && cogul.CogulOutlineObje[1].enabled);
		// Three pickups succeeded (tekil, adetli, and cogul once opened); the blocked attempt
		// added nothing.
		Assert.Equal(3, KacısBolumleriKapı.BulunanObjeSayisi);
	}

	[Theory]
	[InlineData(typeof(ToplanabilenNesnelerBabasız), 1)]
	[InlineData(typeof(ToplanabilenNesnelerBabasız), 0)]
	[InlineData(typeof(ToplanaBilenNesnelerBabasizV2), 0)]
	public void BabasizNesneBirKezSayilirVeNotuAcar(Type tip, int notVarMi) {
		// This path counts on KacisBolumleriItemGecme's static counter instead of the door's, and
		// it is zeroed for the same reason.
		KacisBolumleriItemGecme.BulunanObjeSayisi = 0;
		NotlarKontrol notlar = Yeni<NotlarKontrol>("Notlar");
		notlar.Notlar = new[] { Obje("Not0", null, false), Obje("Not1", null, false) };
		// dynamic lets one body drive both parentless types, which share these member names but
		// are not handled through a common type here.
		dynamic nesne = Obje("Nesne").AddComponent(tip);
		Ses(nesne);
		// Only when notVarMi is 1 is the note controller wired with index 1. Note 1 is then
		// expected shown and note 0 hidden; with 0, neither note is shown.
		if (notVarMi == 1) {
			nesne.Notlar = notlar;
			nesne.ArayuzNotVarMi = nesne.NotIndex = 1;
		}
		nesne.OutlineAcilacakMi = nesne.AltyaziVarMi = true;
		nesne.AdetliOutline = Yeni<AdetliOutlineEffect>("Adetli");
		nesne.AdetliAltyazi = Yeni<AdetliAltyaziTetik>("Altyazi");
		Host.Frame();
		nesne.GetItem();
		nesne.GetItem();
		Assert.Equal(1, KacisBolumleriItemGecme.BulunanObjeSayisi);
		Assert.True(nesne.GetComponent<AudioSource>().isPlaying);
		// Each counted effect is raised once despite two GetItem calls, so their sum is 2.
		Assert.Equal(2, nesne.AdetliOutline.BulunanAdet + nesne.AdetliAltyazi.BulunanAdet);
		Assert.False(notlar.Notlar[0].activeSelf);
		Assert.Equal(notVarMi == 1, notlar.Notlar[1].activeSelf);
		Host.Run(1.1f, 0.1f);
		Assert.False(nesne);
	}

	[Fact]
	public void KapiAnahtariVeFabrikaBicaklari() {
		// The key and the knife both add to the door counter, giving 2 even though each GetItem is
		// called twice.
		KacısBolumleriKapı.BulunanObjeSayisi = 0;
		BolumKapisiAnahtari anahtar = Yeni<BolumKapisiAnahtari>("Anahtar");
		Ses(anahtar);
		FabrikaKacisBicaklarinHareketi bicak = Yeni<FabrikaKacisBicaklarinHareketi>("Bicak");
		Ses(bicak, 2);
		bicak.Animator_ = Yeni<Animator>("BicakAnim");
		Host.Frame();
		anahtar.GetItem();
		anahtar.GetItem();
		bicak.GetItem();
		bicak.GetItem();
		Assert.Equal(2, KacısBolumleriKapı.BulunanObjeSayisi);
		Assert.True(anahtar.GetComponent<AudioSource>().isPlaying && bicak.GetComponent<AudioSource>().isPlaying);
		// After 1.1 s the key is gone but the knife remains with IsTrue still false. One second
		// later the knife is destroyed and IsTrue is set, so the knife waits longer and sets the
		// flag at the end.
		Host.Run(1.1f, 0.1f);
		Assert.False(anahtar);
		Assert.True(bicak);
		Assert.False(bicak.Animator_.GetBool("IsTrue"));
		Host.Run(1, 0.1f);
		Assert.False(bicak);
		Assert.True(bicak.Animator_.GetBool("IsTrue"));
	}

	/// <summary>
	/// Builds an exit door with clips named so assertions can tell success from error, and a
	/// collider that success removes. It also gets level index 4 to save, a hidden splash screen
	/// that completion shows, and a counted subtitle expected to close on success.
	/// </summary>
	static KacısBolumleriKapı Kapi(int gerekli) {
		Yeni<Text>("ObjeToplamUI");
		KacısBolumleriKapı kapi = Yeni<KacısBolumleriKapı>("Kapi");
		Ses(kapi);
		kapi.gameObject.AddComponent<BoxCollider>();
		kapi.sesler = new[] { new AudioClip { name = "basari" }, new AudioClip { name = "hata" } };
		kapi.GerekliObjeSayisi = gerekli;
		kapi.HataMesajiString = "EksikAnahtar_Note";
		kapi.LevelSelectButtonIndex = 4;
		kapi.SplashScreen = Obje("Splash", null, false);
		kapi.AltyaziKapat = Yeni<AdetliAltyaziTetik>("Altyazi");
		return kapi;
	}

	/// <summary>
	/// Rows give scene, save key, saved value and expected value. The saved level is only raised,
	/// so a saved 5 stays 5 against index 4. Scene 10 is expected to leave CurrentLevel at 0.
	/// </summary>
	[Theory]
	[InlineData(3, "CurrentLevel", 2, 4)]
	[InlineData(3, "CurrentLevel", 5, 5)]
	[InlineData(12, "KabusCurrentLevel", 0, 4)]
	[InlineData(25, "KacisCurrentLevel", 0, 4)]
	[InlineData(10, "CurrentLevel", 0, 0)]
	public void CikisKapisiYeterinceBulununcaSahneyeGoreKaydeder(int sahne, string anahtar, int kayitli, int beklenen) {
		Sahne(sahne);
		PlayerPrefs.SetInt(anahtar, kayitli);
		KacısBolumleriKapı kapi = Kapi(2);
		// The static count is 5 before the frame, yet the text then reads 0/2, so the door is
		// expected to reset the counter at start-up.
		KacısBolumleriKapı.BulunanObjeSayisi = 5;
		// Reaching the subtitle's required count of 1 shows Run!, so the test can see the door
		// hide it on success.
		kapi.AltyaziKapat.GerekliAdet = 1;
		kapi.AltyaziKapat.AltyaziMesajiString = "Run_Note";
		kapi.AltyaziKapat.AdetArttır();
		Host.Frame();
		Assert.Equal("0/2", Yazi("ObjeToplamUI"));
		Assert.Contains("Run!", Host.Shown);
		KacısBolumleriKapı.BulunanObjeSayisiniArttir();
		KacısBolumleriKapı.BulunanObjeSayisiniArttir();
		kapi.KapıyıAc();
		Host.Frame();
		Assert.Equal("2/2", Yazi("ObjeToplamUI"));
		Assert.DoesNotContain("Run!", Host.Shown);
		Assert.Null(kapi.GetComponent<Collider>());
		Assert.Equal("basari", kapi.audio.clip.name);
		Assert.Equal((beklenen, 1), (PlayerPrefs.GetInt(anahtar), PlayerPrefs.GetInt("IsThereSave")));
		Assert.True(kapi.SplashScreen.activeSelf);
	}

	[Fact]
	public void CikisKapisiGecikmeliVeEksikYollari() {
		KacısBolumleriKapı kapi = Kapi(1);
		kapi.GecikmeVarMi = true;
		kapi.GecikmeSure = 3;
		kapi.AcilacakObjeler = new[] { Obje("Acilacak", null, false) };
		kapi.KapanacakObjeler = new[] { Obje("Kapanacak") };
		kapi.GecikmeAnim = Yeni<Animator>("Anim");
		kapi.GecikmeAnim.enabled = false;
		Host.Frame();
		kapi.KapıyıAc();
		Host.Frame();
		Assert.Equal("hata", kapi.audio.clip.name);
		Assert.Contains("You have not found every key yet", Host.Shown);
		Host.Run(4.9f, 0.1f);
		Assert.Contains("You have not found every key yet", Host.Shown);
		Host.Run(0.3f, 0.1f);
		Assert.Empty(Host.Shown);

		// After one find, the delayed path toggles the listed objects and enables the animator at
		// once. The splash waits for GecikmeSure of 3 s: not shown at 2.9 s, shown by 3.1 s.
		KacısBolumleriKapı.BulunanObjeSayisiniArttir();
		kapi.KapıyıAc();
		Assert.True(kapi.AcilacakObjeler[0].activeSelf);
		Assert.False(kapi.KapanacakObjeler[0].activeSelf);
		Assert.True(kapi.GecikmeAnim.enabled);
		Host.Run(2.9f, 0.1f);
		Assert.False(kapi.SplashScreen.activeSelf);
		Host.Run(0.2f, 0.1f);
		Assert.True(kapi.SplashScreen.activeSelf);
	}

	/// <summary>
	/// Builds the item-based exit with level index 3 and runs one frame so its start-up has
	/// happened before the test acts.
	/// </summary>
	static KacisBolumleriItemGecme ItemCikisi(int gerekli) {
		Yeni<Text>("ObjeToplamUI");
		KacisBolumleriItemGecme cikis = Yeni<KacisBolumleriItemGecme>("Cikis");
		cikis.gameObject.AddComponent<BoxCollider>();
		cikis.GerekliObjeSayisi = gerekli;
		cikis.LevelSelectButtonIndex = 3;
		Doldur(cikis);
		Host.Frame();
		return cikis;
	}

	[Fact]
	public void ItemCikisiYeterinceBulununcaZamaniDurdururVeKaydeder() {
		// Scene 2 is expected to save under CurrentLevel.
		Sahne(2);
		KacisBolumleriItemGecme cikis = ItemCikisi(2);
		KacisBolumleriItemGecme.BulunanObjeSayisiniArttir();
		Host.Frame();
		Assert.Equal("1/2", Yazi("ObjeToplamUI"));
		cikis.BolumuGec();
		Host.Frame();
		Assert.Contains("You have not found every key yet", Host.Shown);
		Host.Run(5.2f, 0.1f);
		Assert.Empty(Host.Shown);
		KacisBolumleriItemGecme.BulunanObjeSayisiniArttir();
		Host.Frame();
		Assert.Equal("2/2", Yazi("ObjeToplamUI"));
		// Success removes the collider, stops time at scale 0 and saves level 3 with IsThereSave
		// set.
		cikis.BolumuGec();
		Assert.Null(cikis.GetComponent<Collider>());
		Assert.Equal(0, Time.timeScale);
		Assert.Equal((3, 1), (PlayerPrefs.GetInt("CurrentLevel"), PlayerPrefs.GetInt("IsThereSave")));
		Assert.True(cikis.SplashScreen.activeSelf);
	}

	[Fact]
	public void ItemCikisiGecikmeliYol() {
		// Scene 15 is expected to save under KabusCurrentLevel; with zero items required, the exit
		// passes at once.
		Sahne(15);
		KacisBolumleriItemGecme cikis = ItemCikisi(0);
		cikis.GecikmeVarMi = true;
		cikis.GecikmeDelayTime = 2;
		cikis.Kapatilacaklar = new[] { Obje("Kapanacak") };
		cikis.BolumuGec();
		// On the delayed path, GecikmeAcilacakObject is shown and Kapatilacaklar hidden
		// immediately. The splash waits GecikmeDelayTime of 2 s, the counter text is cleared and
		// time keeps running at scale 1.
		Assert.True(cikis.GecikmeAcilacakObject.activeSelf);
		Assert.False(cikis.Kapatilacaklar[0].activeSelf);
		Host.Run(1.9f, 0.1f);
		Assert.False(cikis.SplashScreen.activeSelf);
		Assert.Equal("", Yazi("ObjeToplamUI"));
		Host.Run(0.2f, 0.1f);
		Assert.True(cikis.SplashScreen.activeSelf);
		Assert.Equal((3, 1), (PlayerPrefs.GetInt("KabusCurrentLevel"), PlayerPrefs.GetInt("IsThereSave")));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TetikliObjeVeGecikmeliBolumGecisi() {
		// The trigger counts toward the door once and removes its collider, so the second enter
		// adds nothing. The transition then shows the door's splash after DelayTime of 2 s.
		KacısBolumleriKapı kapi = Kapi(1);
		TetikliObjeler tetik = Yeni<TetikliObjeler>("Tetik");
		tetik.gameObject.AddComponent<BoxCollider>();
		tetik.AdetliOutlineVarMi = true;
		tetik.Adetli = Yeni<AdetliOutlineEffect>("Adetli");
		TetikliBolumGecis gecis = Yeni<TetikliBolumGecis>("Gecis");
		gecis.DelayTime = 2;
		gecis.Kapi = kapi;
		Host.Frame();
		tetik.OnTriggerEnter();
		tetik.OnTriggerEnter();
		Assert.Null(tetik.GetComponent<BoxCollider>());
		Assert.Equal((1, 1), (KacısBolumleriKapı.BulunanObjeSayisi, tetik.Adetli.BulunanAdet));
		gecis.OnTriggerEnter();
		Host.Run(1.9f, 0.1f);
		Assert.False(kapi.SplashScreen.activeSelf);
		Host.Run(0.2f, 0.1f);
		Assert.True(kapi.SplashScreen.activeSelf);
	}
	[Fact]
	public void SalterlerHedefeKadarSayarSonraKaydeder() {
		// Scene 22 is expected to save under KacisCurrentLevel.
		Sahne(22);
		Yeni<Text>("ObjeToplamUI");
		AdetliAltyaziTetik altyazi = Yeni<AdetliAltyaziTetik>("Altyazi");
		var salterler = new ElektirikKutulariAna[2];
		for (int i = 0; i < 2; i++) {
			salterler[i] = Yeni<ElektirikKutulariAna>("Salter" + i);
			Ses(salterler[i]);
			salterler[i].gameObject.AddComponent<BoxCollider>();
			salterler[i].gameObject.AddComponent<Outline>();
			salterler[i].GerekliSalterSayisi = 2;
			salterler[i].Sesler = new[] { new AudioClip(), new AudioClip() };
			salterler[i].LevelSelectButtonIndex = 6;
			salterler[i].SplashScreen = Obje("Splash", null, false);
			salterler[i].AdetliMi = true;
			salterler[i].AdetliAltyazi = altyazi;
		}
		Host.Frame();
		Assert.Equal("0/2", Yazi("ObjeToplamUI"));
		// The static counter is raised before IsigiAc, which is expected to read it. Below the
		// requirement of 2, the box plays clip 0, loses its collider and outline, and does not
		// save. At 2 it plays clip 1, saves level 6 and shows the splash.
		ElektirikKutulariAna.SalterSayisiniArttir();
		salterler[0].IsigiAc();
		Host.Frame();
		Assert.Equal("1/2", Yazi("ObjeToplamUI"));
		Assert.Null(salterler[0].GetComponent<BoxCollider>());
		Assert.False(salterler[0].GetComponent<Outline>().enabled);
		Assert.Same(salterler[0].Sesler[0], salterler[0].SesKaynagi.clip);
		Assert.Equal((1, 0), (altyazi.BulunanAdet, PlayerPrefs.GetInt("IsThereSave")));
		ElektirikKutulariAna.SalterSayisiniArttir();
		salterler[1].IsigiAc();
		Assert.Same(salterler[1].Sesler[1], salterler[1].SesKaynagi.clip);
		Assert.Equal((6, 1), (PlayerPrefs.GetInt("KacisCurrentLevel"), PlayerPrefs.GetInt("IsThereSave")));
		Assert.True(salterler[1].SplashScreen.activeSelf);
	}

	[Theory]
	[InlineData(0, 7)]
	[InlineData(9, 9)]
	public void SigortaKutulariTamSayidaBolumuBitirir(int kayitli, int beklenen) {
		PlayerPrefs.SetInt("KabusCurrentLevel", kayitli);
		Yeni<Text>("ObjeToplamUI");
		Toggle ayar = Yeni<Toggle>("SettingsButton");
		GameObject bitis = Obje("Bitis", Obje("BolumGecmeVeZamanPaneli"), false);
		Button devam = Yeni<Button>("DevamEtButton", bitis);
		devam.interactable = false;
		var kutular = new ElektirikKutusuYavru[2];
		for (int i = 0; i < 2; i++) {
			kutular[i] = Yeni<ElektirikKutusuYavru>("Kutu" + i);
			Ses(kutular[i]);
			kutular[i].GerekliSalterSayisi = 2;
			kutular[i].SpotLight = Obje("Spot" + i, null, false);
			kutular[i].LevelSelectButtonIndex = 7;
		}
		Host.Frame();
		Assert.Equal("0/2", Yazi("ObjeToplamUI"));
		ElektirikKutusuYavru.SalterSayisiniArttir();
		kutular[0].IsigiAc();
		// The first box lights its spotlight and plays its sound, but the end panel stays hidden
		// until the second.
		Assert.True(kutular[0].SpotLight.activeSelf && kutular[0].SesKaynagi.isPlaying);
		Assert.Equal("1/2", Yazi("ObjeToplamUI"));
		Assert.False(bitis.activeSelf);
		ElektirikKutusuYavru.SalterSayisiniArttir();
		kutular[1].IsigiAc();
		Assert.False(ayar.interactable);
		Assert.True(bitis.activeSelf && devam.interactable);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(beklenen, PlayerPrefs.GetInt("KabusCurrentLevel"));
	}

	[Fact]
	public void GerisayimBitinceMarthaGiderVeKaydedilir() {
		Sahne(5);
		GerisayimBolumBitis sayac = Yeni<GerisayimBolumBitis>("Sayac");
		sayac.GeriSayimText = Yeni<Text>("GeriSayim");
		sayac.BolumZamanSiniri = 125.5f;
		sayac.LevelSelectButtonIndex = 6;
		Doldur(sayac, "PatrolMartha");
		Host.Frame(0.1f);
		Assert.Equal("02:05", sayac.GeriSayimText.text);
		// Nothing has ended after the long run. On the next frame the text is cleared,
		// PatrolMartha hidden, level 6 saved under CurrentLevel for scene 5, and the splash shown.
		Host.Run(124.5f, 0.5f);
		Assert.False(sayac.SplashScreen.activeSelf);
		Host.Frame(0.2f);
		Assert.Equal("", sayac.GeriSayimText.text);
		Assert.False(sayac.PatrolMartha.activeSelf);
		Assert.Equal(6, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.True(sayac.SplashScreen.activeSelf);
	}

	[Fact]
	public void BolumZamaniBitincePanelAcilirZamanDurur() {
		Toggle ayar = Yeni<Toggle>("SettingsButton");
		GameObject panel = Obje("Panel", Obje("BolumGecmeVeZamanPaneli"), false);
		ZamanBolumYoneticisi zaman = Yeni<ZamanBolumYoneticisi>("Zaman"), sayacsiz = Yeni<ZamanBolumYoneticisi>("Sayacsiz");
		zaman.GeriSayimText = Yeni<Text>("GeriSayim");
		sayacsiz.GeriSayimText = Yeni<Text>("Yok");
		zaman.BolumZamanSiniri = sayacsiz.BolumZamanSiniri = 75.5f;
		// sayacsiz has GeriSayimVarMi set to 1; its text is expected to stay empty and its limit
		// unchanged.
		sayacsiz.GeriSayimVarMi = 1;
		Host.Frame(0.5f);
		// 75.5 s shows as 01:15, the same truncation as above.
		Assert.Equal("01:15", zaman.GeriSayimText.text);
		Host.Run(74.5f, 0.5f);
		Assert.False(panel.activeSelf);
		Host.Frame(0.5f);
		Assert.True(panel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.False(ayar.interactable);
		// MevcutBolumIndexGuncelle is expected to close the panel again.
		zaman.MevcutBolumIndexGuncelle();
		Assert.False(panel.activeSelf);
		Assert.Equal("", sayacsiz.GeriSayimText.text);
		Assert.Equal(75.5f, sayacsiz.BolumZamanSiniri);
	}

	[Fact]
	public void BicakAlinincaMarthaBicaklanir() {
		Yeni<Text>("ObjeToplamUI");
		Dream7BicakAlma bicak = Yeni<Dream7BicakAlma>("Bicak");
		Ses(bicak);
		bicak.Items = new[] { Cizgi() };
		bicak.AdetliMi = true;
		bicak.AdetliAltyazi = Yeni<AdetliAltyaziTetik>("Altyazi");
		Dream7MarthaBicaklama martha = Yeni<Dream7MarthaBicaklama>("Martha");
		martha.gameObject.AddComponent<Animator>().enabled = false;
		martha.GerekliObjeSayisi = 1;
		martha.sesler = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		martha.SesKaynagı1 = Ses(Obje("Ses1").transform);
		martha.SesKaynagı2 = Ses(Obje("Ses2").transform);
		martha.SesKaynagı3 = Ses(Obje("Ses3").transform);
		martha.MarthaIdleAnim = Yeni<Animator>("Idle");
		martha.LevelSelectButtonIndex = 8;
		Doldur(martha, "Player");
		martha.SettingsButton = Yeni<Image>("SettingsButton");
		martha.OffUIs = new[] { Obje("UI") };
		Host.Frame();
		Assert.Equal("0/1", Yazi("ObjeToplamUI"));
		// Stabbing before the knife is found shows a warning: still there after 9.5 s, gone after
		// 10.5 s.
		martha.MarthayıBıcakla();
		Host.Frame();
		Assert.Contains("You need the knife", Host.Shown);
		Host.Run(9.5f, 0.5f);
		Assert.Contains("You need the knife", Host.Shown);
		Host.Run(1, 0.5f);
		Assert.Empty(Host.Shown);

		bicak.GetItem();
		bicak.GetItem();
		// Collecting the knife raises Dream7MarthaBicaklama's static count, which drives the 0/1
		// text.
		Assert.Equal((1, "1/1"), (Dream7MarthaBicaklama.BulunanObjeSayisi, Yazi("ObjeToplamUI")));
		Assert.True(bicak.Items[0].enabled);
		Assert.Equal(1, bicak.AdetliAltyazi.BulunanAdet);
		Host.Run(1.1f, 0.1f);
		Assert.False(bicak);
		martha.MarthayıBıcakla();
		Assert.False(martha.OffUIs[0].activeSelf || martha.SettingsButton.enabled || martha.Player.activeSelf || martha.MarthaIdleAnim.enabled);
		Assert.True(martha.GetComponent<Animator>().enabled);
		// Each pair of times brackets one clip: the clip must be absent at the even time and
		// present at the odd one. So the clips arrive between 2.25 and 2.35 s, 2.95 and 3.02 s,
		// 3.03 and 3.1 s, and 8.9 and 9.1 s, the last on SesKaynagı2 again.
		float[] anlar = { 2.25f, 2.35f, 2.95f, 3.02f, 3.03f, 3.1f, 8.9f, 9.1f };
		float simdi = 0;
		AudioSource[] kaynaklar = { martha.SesKaynagı1, martha.SesKaynagı2, martha.SesKaynagı3, martha.SesKaynagı2 };
		for (int i = 0; i < 8; i++) {
			Host.Run(anlar[i] - simdi, 0.01f);
			simdi = anlar[i];
			Assert.Equal(i % 2 == 1, kaynaklar[i / 2].clip == martha.sesler[i / 2]);
		}
		// The splash follows the last clip by about three seconds: not shown at 11.9 s, shown by
		// 12.1 s. Level 8 is saved under KabusCurrentLevel.
		Host.Run(2.8f, 0.01f);
		Assert.False(martha.SplashScreen.activeSelf);
		Host.Run(0.2f, 0.01f);
		Assert.True(martha.SplashScreen.activeSelf);
		Assert.Equal(8, PlayerPrefs.GetInt("KabusCurrentLevel"));
	}

	[Fact]
	public void KoseHerTiklamadaDoksanDereceDoner() {
		// Each call adds 90 degrees about Y. The second check compares the Euler angle to 3
		// decimal places to allow for float error.
		CornerRotater kose = Yeni<CornerRotater>("Kose");
		kose.RotateCorner();
		Assert.True(kose.transform.rotation == Quaternion.Euler(0, 90, 0));
		kose.RotateCorner();
		Assert.Equal(180, kose.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void AdetliOutlineSayisinaUlasincaAcilir() {
		// Outlines stay off until the count reaches GerekliAdet, then all of them turn on
		// together.
		AdetliOutlineEffect adetli = Yeni<AdetliOutlineEffect>("Adetli");
		adetli.GerekliAdet = 2;
		adetli.Outlinelar = new[] { Cizgi(), Cizgi() };
		adetli.AdetArttir();
		Assert.False(adetli.Outlinelar[0].enabled || adetli.Outlinelar[1].enabled);
		adetli.AdetArttir();
		Assert.True(adetli.Outlinelar[0].enabled && adetli.Outlinelar[1].enabled);
	}

	[Fact]
	public void AdetliAltyaziSayisinaUlasincaKapatilanaKadarGorunur() {
		AdetliAltyaziTetik altyazi = Yeni<AdetliAltyaziTetik>("Altyazi");
		altyazi.GerekliAdet = 2;
		altyazi.AltyaziMesajiString = "Run_Note";
		// The general trigger is set to count rather than show its own Die_Note, so entering shows
		// nothing and only removes its collider. Its count of 1 plus one AdetArttır reaches 2,
		// showing Run! until AltyaziKapatVoid hides it.
		GenelAltyaziTetik genel = Yeni<GenelAltyaziTetik>("Genel");
		genel.gameObject.AddComponent<BoxCollider>();
		genel.AltyaziMesajiString = "Die_Note";
		genel.AdetliMi = true;
		genel.AdetliAltyazi = altyazi;
		Host.Frame();
		genel.OnTriggerEnter();
		Host.Frame();
		Assert.Empty(Host.Shown);
		Assert.Null(genel.GetComponent<Collider>());
		altyazi.AdetArttır();
		Host.Run(5);
		Assert.Equal(new[] { "Run!" }, Host.Shown);
		altyazi.AltyaziKapatVoid();
		Host.Frame();
		Assert.Empty(Host.Shown);
	}
}

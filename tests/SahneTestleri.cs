/*
 * Tests for the scene scripts: triggers, cutscene timelines, start positions, doors, random
 * spawns, timed effects, subtitles, a readable note and language-based wall textures. Each test
 * wires fields by hand and calls OnTriggerEnter or a public method directly. It then steps Host,
 * mostly in 0.1 s frames, and checks state just before and just after each change is due.
 */
using System.Collections.Generic;
using cakeslice;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SahneTestleri : OyunTesti {
	[Fact]
	public void KurtarmaSonuSirayla() {
		KarımızKurtarmaAnimControl k = Yeni<KarımızKurtarmaAnimControl>("Kurtarma");
		k.gameObject.AddComponent<BoxCollider>();
		k.PlayerCam = Yeni<OutlineEffect>("PlayerCam").gameObject;
		k.BaslangicCameraAnim = Yeni<Animator>("BasCam", null, false).gameObject;
		k.BaslangicCameraAnim.GetComponent<Animator>().enabled = false;
		Doldur(k, "Player", "AnimEskiCam", "EskiBizimPozlama", "Controls");
		// Controls is filled and then cleared, yet the active object named Controls must still go
		// inactive, so the script reaches it without this field. The second trigger call must not
		// log an exception, although the first one removed the collider.
		GameObject kontroller = k.Controls;
		k.Controls = null;
		Host.Frame();
		k.OnTriggerEnter();
		k.OnTriggerEnter();
		Assert.False(kontroller.activeSelf || k.Player.activeSelf);
		Assert.Null(k.GetComponent<BoxCollider>());
		Assert.True(k.Martha.activeSelf && k.BaslangicCameraAnim.GetComponent<Animator>().enabled);
		// The Run totals bracket each switch. Martha leaves between 8.9 and 9.1 s, the player copy
		// and outline effect are gone by 9.6 s, the end camera comes between 28.4 and 28.6 s, and
		// the end canvas between 33.4 and 33.6 s.
		Host.Run(8.9f, 0.1f);
		Assert.True(k.Martha.activeSelf);
		Host.Run(0.2f, 0.1f);
		Assert.True(!k.Martha.activeSelf && k.PlayerCopy.activeSelf && k.BicaklanmaPref.activeSelf);
		Host.Run(0.5f, 0.1f);
		Assert.False(k.BaslangicCameraAnim.activeSelf || k.PlayerCopy.activeSelf || k.PlayerCam.GetComponent<OutlineEffect>().enabled);
		Host.Run(18.8f, 0.1f);
		Assert.False(k.BitisCameraAnim.activeSelf);
		Host.Run(0.2f, 0.1f);
		Assert.True(k.BitisCameraAnim.activeSelf && k.YeniBizimPozlama.activeSelf);
		Assert.False(k.AnimEskiCam.activeSelf || k.EskiBizimPozlama.activeSelf);
		Host.Run(4.8f, 0.1f);
		Assert.False(k.BitisCanvas.activeSelf);
		Host.Run(0.2f, 0.1f);
		Assert.True(k.BitisCanvas.activeSelf);
		k.EndMenuAc();
		Assert.True(!k.BitisCanvas.activeSelf && k.EndMenu.activeSelf);
	}

	[Fact]
	public void BilgisayarSahnesiKameraDegistirirVeGeriDoner() {
		BilgisayarTetikler b = Yeni<BilgisayarTetikler>("Bilgisayar");
		b.gameObject.AddComponent<BoxCollider>();
		b.camera1 = Yeni<Camera>("Kamera1");
		b.camera2 = Yeni<Camera>("Kamera2");
		b.camera2.enabled = false;
		Doldur(b, "Kol", "Kol2");
		// The checks follow these times. Compt1 shows by 1.1 s after AnimTime1 1, Compt2 by 3.1 s
		// after AnimTime2 3, and by 5.1 s, past TotalAnimTime 5, the first camera and Kol are
		// back.
		b.TotalAnimTime = 5;
		b.AnimTime1 = 1;
		b.AnimTime2 = 3;
		b.AltyaziZemin = Yeni<AltyazilarZemin>("Zemin");
		b.AltyaziZemin.BilgisayarNotu = Obje("BilgisayarNotu", null, false);
		// No field holds Move and Look. Move's x scale plus Look's y scale must be 0 while the
		// scene plays and 2 afterwards. At the end the collider stays attached but disabled.
		Transform hareket = Obje("Move").transform, bakis = Obje("Look").transform;
		Host.Frame();
		b.OnTriggerEnter();
		Assert.True(b.AltyaziZemin.BilgisayarNotu.activeSelf && b.camera2.enabled && b.Kol2.activeSelf);
		Assert.False(b.camera1.enabled || b.Kol.activeSelf);
		Assert.Equal(0, hareket.localScale.x + bakis.localScale.y);
		Host.Run(1.1f, 0.1f);
		Assert.True(b.Compt1.activeSelf && !b.Compt2.activeSelf);
		Host.Run(2, 0.1f);
		Assert.True(b.Compt2.activeSelf && b.camera2.enabled);
		Host.Run(2, 0.1f);
		Assert.True(b.camera1.enabled && b.Kol.activeSelf && !b.Kol2.activeSelf && !b.camera2.enabled);
		Assert.Equal(2, hareket.localScale.x + bakis.localScale.y);
		Assert.False(b.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void BasitTetikler() {
		Trigger tetik = Yeni<Trigger>("Trigger");
		tetik.gameObject.AddComponent<BoxCollider>();
		tetik.anim = Yeni<Animator>("Anim");
		ArabaSilTrigger araba = Yeni<ArabaSilTrigger>("Araba");
		Doldur(araba, "pickup1");
		KapıAcmaTrigger kapiTetik = Yeni<KapıAcmaTrigger>("KapiTetik");
		kapiTetik.gameObject.AddComponent<BoxCollider>();
		DoorScript kapi = Yeni<DoorScript>("Kapi");
		kapiTetik.Kapı = Ses(kapi).gameObject;
		SesTrigger ses = Yeni<SesTrigger>("Ses");
		Ses(ses).gameObject.AddComponent<BoxCollider>();
		IsıklarinAcılmasi isiklar = Yeni<IsıklarinAcılmasi>("Isiklar");
		Ses(isiklar);
		isiklar.Lights = new[] { Obje("Isik0", null, false), Obje("Isik1", null, false) };
		Host.Frame();
		Assert.False(tetik.anim.enabled || araba.pickup1.activeSelf);
		Assert.True(araba.pickup.activeSelf);
		tetik.OnTriggerEnter();
		araba.OnTriggerEnter();
		kapiTetik.OnTriggerEnter();
		ses.OnTriggerEnter();
		isiklar.IsıklariAc();
		isiklar.IsıklariAc();
		Assert.True(tetik.anim.enabled && araba.pickup1.activeSelf && !araba.pickup.activeSelf && kapi.open);
		Assert.Null(tetik.GetComponent<Collider>() ?? kapiTetik.GetComponent<Collider>() ?? ses.GetComponent<Collider>());
		Assert.True(kapi.GetComponent<AudioSource>().isPlaying && ses.GetComponent<AudioSource>().isPlaying && isiklar.GetComponent<AudioSource>().isPlaying);
		// The door opens gradually: between 10 and 80 degrees after 0.5 s, then at least 5 degrees
		// further but not past 90 by 3.9 s. The lights, switched on twice, must still be off at
		// 3.9 s and on by 6.1 s.
		Host.Run(0.5f, 0.1f);
		float y = kapi.transform.localEulerAngles.y;
		Assert.InRange(y, 10, 80);
		Host.Run(3.4f, 0.1f);
		Assert.InRange(kapi.transform.localEulerAngles.y, y + 5, 90);
		Assert.False(isiklar.Lights[0].activeSelf || isiklar.Lights[1].activeSelf);
		Host.Run(2.2f, 0.1f);
		Assert.True(isiklar.Lights[0].activeSelf && isiklar.Lights[1].activeSelf);
	}

	[Fact]
	public void BaslangicYerleri() {
		Obje("UstKatKapisiYeri").transform.position = new Vector3(1, 0, 0);
		Obje("BodrumKapisiYeri").transform.position = new Vector3(2, 0, 0);
		Obje("DonusBaslangic").transform.position = new Vector3(3, 0, 0);
		// The markers at x 1, 2 and 3 let the player's x show which one was used.
		// StartPositionIndex 0 keeps x 0 and the 45 degree turn, 1 gives UstKatKapisiYeri at 270
		// degrees, and 2 gives BodrumKapisiYeri at 0 degrees. Each pass resets the index to 0.
		float[] acilar = { 45, 270, 0 };
		for (int i = 0; i < 3; i++) {
			PlayerPrefs.SetInt("StartPositionIndex", i);
			StartPosition oyuncu = Yeni<StartPosition>("Player");
			oyuncu.transform.rotation = Quaternion.Euler(0, 45, 0);
			Host.Frame();
			Assert.Equal(i, oyuncu.transform.position.x);
			Assert.True(oyuncu.transform.rotation == Quaternion.Euler(0, acilar[i], 0));
			Assert.Equal(0, PlayerPrefs.GetInt("StartPositionIndex"));
		}
		// The Fabrika1eDonus trigger must make the next FabrikaStartPosition use DonusBaslangic at
		// x 3, facing 180 degrees, and then clear StartPosition2Index.
		Yeni<Fabrika1eDonus>("Donus").OnTriggerEnter();
		FabrikaStartPosition fabrika = Yeni<FabrikaStartPosition>("Oyuncu");
		Host.Frame();
		Assert.Equal(3, fabrika.transform.position.x);
		Assert.True(fabrika.transform.rotation == Quaternion.Euler(0, 180, 0));
		Assert.Equal(0, PlayerPrefs.GetInt("StartPosition2Index"));
	}

	[Fact]
	public void KapilarTekTekAcilir() {
		RasgaleKapıManager yonetici = Yeni<RasgaleKapıManager>("Yonetici");
		// With DegisiklikZamanAralıgı 3 and eight doors, the first door opens between 1.9 and 2.1
		// s and plays its sound while the second stays shut. At 32.1 s door 6 is open and door 7
		// is not.
		yonetici.DegisiklikZamanAralıgı = 3;
		yonetici.Kapılar = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			DreamOtomatikOzelKapı kapi = Yeni<DreamOtomatikOzelKapı>("Kapi" + i);
			Ses(kapi);
			kapi.DoorOpenAngle = 90;
			// Doors start at (270, 0, 0), so an open door with DoorOpenAngle 90 is expected at
			// (270, 90, 0). After ChangeDoorState the first door is back at (270, 0, 0) within 30
			// s, with Birkez cleared.
			kapi.transform.rotation = Quaternion.Euler(270, 0, 0);
			yonetici.Kapılar[i] = kapi.gameObject;
		}
		DreamOtomatikOzelKapı ilk = yonetici.Kapılar[0].GetComponent<DreamOtomatikOzelKapı>();
		Host.Run(1.9f, 0.1f);
		Assert.False(ilk.Acik);
		Host.Run(0.2f, 0.1f);
		Assert.True(ilk.Acik && ilk.GetComponent<AudioSource>().isPlaying);
		Assert.False(yonetici.Kapılar[1].GetComponent<DreamOtomatikOzelKapı>().Acik);
		Host.Run(30, 0.1f);
		Assert.True(yonetici.Kapılar[6].GetComponent<DreamOtomatikOzelKapı>().Acik);
		Assert.False(yonetici.Kapılar[7].GetComponent<DreamOtomatikOzelKapı>().Acik);
		Assert.True(ilk.transform.localRotation == Quaternion.Euler(270, 90, 0));
		ilk.ChangeDoorState();
		Host.Run(30, 0.1f);
		Assert.True(ilk.transform.localRotation == Quaternion.Euler(270, 0, 0) && !ilk.Birkez);
	}

	[Fact]
	public void RastgeleCikanlarFarkliNoktalaraKonur() {
		RandomSpawn cikis = Yeni<RandomSpawn>("Spawn");
		// Three spawns go over three points at x 0, 1 and 2. The set of the children's x values
		// must hold all three, so no point is used twice.
		cikis.maxNumbers = cikis.Spawn = 3;
		cikis.teleport = new Transform[3];
		for (int i = 0; i < 3; i++) {
			cikis.teleport[i] = Obje("Nokta" + i).transform;
			cikis.teleport[i].position = new Vector3(i, 0, 0);
		}
		cikis.Cenevar = new[] { Obje("Cenevar") };
		Host.Frame();
		var yerler = new HashSet<float>();
		for (int i = 0; i < 3; i++) yerler.Add(cikis.transform.GetChild(i).position.x);
		Assert.Equal(3, cikis.transform.childCount);
		Assert.Equal(new HashSet<float> { 0, 1, 2 }, yerler);
	}
	[Fact]
	public void ZamanliEtkiler() {
		SeyirenIsik isik = Yeni<SeyirenIsik>("Isik");
		isik.myLight = Obje("Lamba");
		ZamanAyarlamaScript anim = Yeni<ZamanAyarlamaScript>("ZamanAnim"), obje = Yeni<ZamanAyarlamaScript>("ZamanObje");
		anim.GecikmeSuresi = obje.GecikmeSuresi = 2;
		anim.Objeler = new[] { Yeni<Animator>("Animli").gameObject };
		obje.Objetipi = ZamanAyarlamaScript.GecikicekObje.Obje;
		obje.Objeler = new[] { Obje("Acik"), Obje("Kapali", null, false) };
		ZamanliAnimDurdurma durdur = Yeni<ZamanliAnimDurdurma>("Durdur");
		durdur.gameObject.AddComponent<Animator>();
		durdur.AnimTime = 3;
		EllerSonradanGelsin eller = Yeni<EllerSonradanGelsin>("Eller");
		eller.Hands = Obje("Hands");
		eller.Countdown = 2.5f;
		SesAc ac = Yeni<SesAc>("SesAc");
		SesKis kis = Yeni<SesKis>("SesKis");
		ac.Gecikme = kis.Gecikme = 1;
		ac.Sesler = new[] { Ses(Obje("Ses0").transform), Ses(Obje("Ses1").transform) };
		kis.Sesler = new[] { Ses(Obje("Ses2").transform) };
		ac.Sesler[0].volume = kis.Sesler[0].volume = 0.2f;
		// By 1.1 s the SesAc and SesKis volumes must read 0.5, 1 and 0. By 2.1 s the GecikmeSuresi
		// 2 scripts have stopped the Animator and swapped Acik and Kapali. By 2.6 s the Countdown
		// 2.5 hands show and EllerSonradanGelsin is destroyed, so it reads false. By 3.1 s the
		// AnimTime 3 script has stopped its Animator.
		Host.Frame(0.1f);
		Assert.False(eller.Hands.activeSelf);
		Host.Run(0.8f, 0.1f);
		Assert.Equal(0.2f, ac.Sesler[0].volume + kis.Sesler[0].volume - 0.2f, 4);
		Host.Run(0.2f, 0.1f);
		Assert.Equal(new[] { 0.5f, 1, 0 }, new[] { ac.Sesler[0].volume, ac.Sesler[1].volume, kis.Sesler[0].volume }, (a, b) => System.Math.Abs(a - b) < 1e-5);
		Host.Run(1, 0.1f);
		Assert.False(anim.Objeler[0].GetComponent<Animator>().enabled || obje.Objeler[0].activeSelf);
		Assert.True(obje.Objeler[1].activeSelf);
		Host.Run(0.5f, 0.1f);
		Assert.True(eller.Hands.activeSelf && !eller && durdur.GetComponent<Animator>().enabled);
		Host.Run(0.5f, 0.1f);
		Assert.False(durdur.GetComponent<Animator>().enabled);

		// Over 30 s of 0.1 s frames, the light must first toggle within 4.1 s and then keep
		// toggling every 0.9 to 3.15 s until past 25 s. ilk at 0 marks that no toggle has happened
		// yet.
		float ilk = 0, son = 0;
		for (int i = 1; i <= 300; i++) {
			bool acik = isik.myLight.activeSelf;
			Host.Frame(0.1f);
			if (isik.myLight.activeSelf == acik) continue;
			if (ilk == 0) ilk = i * 0.1f;
			else Assert.InRange(i * 0.1f - son, 0.9f, 3.15f);
			son = i * 0.1f;
		}
		Assert.True(ilk <= 4.1f && son > 25);
	}

	[Fact]
	public void AltyazilarVeYazilar() {
		GecikmeliAltyazi gecikmeli = Yeni<GecikmeliAltyazi>("Gecikmeli");
		gecikmeli.gameObject.AddComponent<BoxCollider>();
		gecikmeli.TriggerNote = "Run_Note";
		GenelAltyaziTetik genel = Yeni<GenelAltyaziTetik>("Genel");
		genel.gameObject.AddComponent<BoxCollider>();
		genel.AltyaziMesajiString = "Die_Note";
		TextlerinKendiCevirisi ceviri = Yeni<TextlerinKendiCevirisi>("Ceviri");
		ceviri.AltyaziMesajiString = "Ok_Note";
		ceviri.AltyaziMesajı = Yeni<Text>("Yazi");
		Yeni<Text3D>("Yazi3D").gameObject.AddComponent<TextMesh>().text = "Kapı";
		Host.Frame();
		Assert.Equal(("OK", "Kapı"), (ceviri.AltyaziMesajı.text, GameObject.Find("Yazi3D").GetComponent<TextMesh>().text));
		gecikmeli.OnTriggerEnter();
		genel.OnTriggerEnter();
		// The Run totals are 0.02, 1.92, 2.12, 3.12, 5.92 and 6.12 s. You died shows from the
		// start until between 2.12 and 3.12 s. Run! appears between 1.92 and 2.12 s and is gone by
		// 6.12 s, and both show at 2.12 s in that order.
		float[] anlar = { 0.02f, 1.9f, 0.2f, 1, 2.8f, 0.2f };
		string[][] gorunen = { new[] { "You died" }, new[] { "You died" }, new[] { "Run!", "You died" }, new[] { "Run!" }, new[] { "Run!" }, new string[0] };
		for (int i = 0; i < anlar.Length; i++) {
			Host.Run(anlar[i], 0.02f);
			Assert.Equal(gorunen[i], Host.Shown.ToArray());
		}
	}

	[Fact]
	public void NotOkunurKapanirVeTekrarAcilir() {
		NoteOpen not = Yeni<NoteOpen>("Not");
		Texture doku = new Texture();
		not.gameObject.AddComponent<Renderer>().material.mainTexture = doku;
		Host.Frame();
		Assert.Same(doku, not.aTexture);
		// The first frame must take aTexture from the Renderer's material. ChangeOpenStatus is
		// ignored until OpenAble is set. Once the note is open, the next frame draws that texture
		// 1920 / 2.8, about 685.7, wide with a Return label.
		not.ChangeOpenStatus();
		Assert.False(not.open);
		not.OpenAble = true;
		not.ChangeOpenStatus();
		Assert.True(not.open && not.GetComponent<AudioSource>().isPlaying);
		Host.Frame();
		Assert.Same(doku, Host.Drawn[0].Value);
		Assert.Equal(1920 / 2.8f, Host.Drawn[0].Key.width, 3);
		Assert.Contains("Return", Host.Shown);
		// The click at (960, 900) closes the note and clears FirstOpen and OpenAble. OpenAble is
		// still false after 5.9 s more, but 0.2 s later the note opens again and is drawn 960
		// wide.
		Host.Click(960, 900);
		Host.Frame();
		Assert.False(not.open || not.FirstOpen || not.OpenAble);
		Host.Run(5.9f, 0.1f);
		Assert.False(not.OpenAble);
		Host.Run(0.2f, 0.1f);
		not.ChangeOpenStatus();
		Host.Frame();
		Assert.Equal(960, Host.Drawn[0].Key.width);
	}

	[Fact]
	public void DuvarYazilariDileGoreAcilir() {
		// Each language gets a freshly reset Host, and every GameObject field becomes an inactive
		// object. TR turns on only TrTextureleri, ZH only CnTextureleri, and the unknown XX none
		// of the four.
		foreach (string dil in new[] { "TR", "ZH", "XX" }) {
			Host.Reset();
			Language.SwitchLanguage(dil);
			Duvaryazilari duvar = Yeni<Duvaryazilari>("Duvar");
			foreach (var alan in typeof(Duvaryazilari).GetFields())
				if (alan.FieldType == typeof(GameObject)) alan.SetValue(duvar, Obje(alan.Name, null, false));
			Host.Frame();
			Assert.Equal(dil == "TR", duvar.TrTextureleri.activeSelf);
			Assert.Equal(dil == "ZH", duvar.CnTextureleri.activeSelf);
			Assert.Equal(dil == "XX" ? 0 : 1, System.Array.FindAll(new[] { duvar.EnTextureleri, duvar.TrTextureleri, duvar.CnTextureleri, duvar.DeTextureleri }, o => o.activeSelf).Length);
		}
	}
}

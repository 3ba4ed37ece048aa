/*
 * Tests for the enemy scripts and the click-driven struggle. Each test wires a scene by hand,
 * advances it with Host.Run and Host.Frame, and checks positions, Animator bools, enabled flags
 * and Host.Shown at fixed moments. Dusman<T> builds the shared enemy rig and a new player, Devriye
 * adds patrol points, and Anim makes disabled Animators. Each assert relies on what the earlier
 * steps of its test left behind.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class DusmanTestleri : OyunTesti {
	/// <summary>
	/// Static, so each Dusman call replaces it. The assembly turns off parallel test runs, so no
	/// two tests use it at the same time.
	/// </summary>
	static GameObject Oyuncu;

	/// <summary>
	/// The fields are set through dynamic because the enemy types share these names with no common
	/// type shown. Members bind at run time, so a name missing on T throws there, and FollowPlayer
	/// is given no AttackRange. The enemy's own AudioSource starts disabled so that later asserts
	/// can see it turned on.
	/// </summary>
	static T Dusman<T>(float z) where T : Component {
		Oyuncu = Obje("Player");
		T dusman = Yeni<T>("Dusman");
		dusman.transform.position = new Vector3(0, 0, z);
		dusman.gameObject.AddComponent<Animator>();
		Ses(dusman).enabled = false;
		dynamic d = dusman;
		d.Player = Oyuncu;
		d.SeekRange = 5;
		d.Speed = 0.5f;
		if (!(dusman is FollowPlayer)) d.AttackRange = 1;
		return dusman;
	}

	static Patrol Devriye(Component dusman) {
		Patrol devriye = dusman.gameObject.AddComponent<Patrol>();
		devriye.points = new[] { Obje("A").transform, Obje("B").transform };
		devriye.points[0].position = new Vector3(0, 0, 30);
		devriye.points[1].position = new Vector3(0, 0, 10);
		return devriye;
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void KovalayanDusmanYakalarVeDevriyeyeDoner(bool ozelGecis) {
		PlayerSeekAndAttack dusman = Dusman<PlayerSeekAndAttack>(12);
		Devriye(dusman);
		dusman.ChaseAudioSource = Ses(Obje("Kovalama").transform);
		dusman.DeadPanel = OlumPaneli();
		dusman.SettingButton = Yeni<Image>("SettingsButton").gameObject;
		Doldur(dusman, "Controls");
		dusman.Blur_ = Yeni<Blur>("Blur");
		dusman.Blur_.enabled = false;
		dusman.KapatilacakSesVarMi = true;
		dusman.KapatilacakSes = Ses(Obje("Muzik").transform);
		dusman.OzelGecisVarMi = ozelGecis;
		dusman.OldunNote = ozelGecis ? 1 : 0;
		dusman.Kapi = Yeni<KacısBolumleriKapı>("Kapi");
		Ses(dusman.Kapi).gameObject.AddComponent<BoxCollider>();
		dusman.Kapi.sesler = new AudioClip[2];
		dusman.Kapi.SplashScreen = Obje("Splash", null, false);
		Host.Run(1);
		// In 1 s the enemy moved from z 12 to 14, toward patrol point A at z 30 rather than B at z
		// 10.
		Assert.Equal(14, dusman.transform.position.z, 3);

		// The player at z 10 is 4 from the enemy, inside SeekRange 5. The expected one-frame step
		// from 14 to 13.5 equals Speed 0.5, and with timeScale 0 the next frame must leave the
		// enemy in place.
		Oyuncu.transform.position = new Vector3(0, 0, 10);
		Host.Frame();
		Assert.Equal(13.5f, dusman.transform.position.z, 3);
		Assert.True(dusman.GetComponent<Animator>().GetBool("IsFound") && dusman.ChaseAudioSource.enabled);
		Assert.Contains("Run!", Host.Shown);
		Time.timeScale = 0;
		Host.Frame();
		Assert.Equal(13.5f, dusman.transform.position.z, 3);
		Time.timeScale = 1;
		Host.Run(0.2f);
		Assert.True(dusman.GetComponent<Animator>().GetBool("IsCatched") && dusman.GetComponent<AudioSource>().enabled && dusman.Blur_.enabled);
		Assert.False(dusman.SettingButton.GetComponent<Image>().enabled || dusman.Controls.activeSelf || dusman.KapatilacakSes.enabled);
		Assert.Contains(ozelGecis ? "You died" : "Wake up", Host.Shown);
		// 4.0 s after the catch the death panel is still shut. By 4.2 s it must be open, or, when
		// ozelGecis is set, the Kapi splash screen must be open instead.
		Host.Run(3.8f);
		Assert.False(dusman.DeadPanel.activeSelf);
		Host.Run(0.2f);
		if (ozelGecis) Assert.True(dusman.Kapi.SplashScreen.activeSelf && !dusman.DeadPanel.activeSelf);
		else OlumPaneliAcik(dusman.DeadPanel);
		float z = dusman.transform.position.z;
		Host.Run(1);
		Assert.NotEqual(z, dusman.transform.position.z);
	}

	[Fact]
	public void Ruya8DusmaniYakalarVeOyuncuDogar() {
		Dream8OzelPlayerSeekAndAttack dusman = Dusman<Dream8OzelPlayerSeekAndAttack>(3);
		Devriye(dusman);
		Doldur(dusman, "SettingButton", "Controls");
		Dream8Manager yonetici = dusman.gameObject.AddComponent<Dream8Manager>();
		yonetici.SettingsButton = dusman.SettingButton;
		yonetici.Controls = dusman.Controls;
		yonetici.Player = Oyuncu;
		Doldur(yonetici);
		// The blur is reached through a Camera under the player, not through a manager field. It
		// must turn on at the catch and off again when the player respawns.
		Blur bulanik = Yeni<Camera>("Kamera", Oyuncu).gameObject.AddComponent<Blur>();
		bulanik.enabled = false;
		yonetici.PlayerIsınlanmaNoktası = Obje("Dogus").transform;
		yonetici.PlayerIsınlanmaNoktası.position = new Vector3(50, 0, 50);
		yonetici.PlayerIsınlanmaNoktası.rotation = Quaternion.Euler(0, 90, 0);
		Host.Run(0.2f);
		Assert.True(dusman.Die && dusman.GetComponent<Animator>().GetBool("IsCatched"));
		Assert.False(dusman.SettingButton.activeSelf || dusman.Controls.activeSelf);
		Assert.True(bulanik.enabled);
		Host.Run(4);
		Assert.False(Oyuncu.activeSelf);
		Assert.True(yonetici.UyanmaAnim.activeSelf && yonetici.MarthaCıglıkAnim.activeSelf);
		// By 14.7 s in total the player is back and placed on the spawn point with its 90 degree
		// turn. The position is compared as text, and the settings button and controls are active
		// again.
		Host.Run(10.5f);
		Assert.False(yonetici.MarthaCıglıkAnim.activeSelf || bulanik.enabled);
		Assert.Equal("(50.0, 0.0, 50.0)", Oyuncu.transform.position.ToString());
		Assert.True(Oyuncu.transform.rotation == yonetici.PlayerIsınlanmaNoktası.rotation && Oyuncu.activeSelf && yonetici.PlayerEl.activeSelf && dusman.SettingButton.activeSelf && dusman.Controls.activeSelf);
	}

	[Fact]
	public void BuyuyenTakipciBuyuyupKovalarVeOldurur() {
		DreamAraziTakipSaldırı dusman = Dusman<DreamAraziTakipSaldırı>(3);
		dusman.DeadPanel = OlumPaneli();
		Doldur(dusman, "SettingButton", "Controls");
		Host.Frame();
		// One frame already gives scale 0.703. After 16.3 s in total the enemy is still at z 3,
		// but it has grown to scale 3 and caught the player.
		Assert.Equal(0.703f, dusman.transform.localScale.x, 4);
		Host.Run(15.2f);
		Assert.Equal(3, dusman.transform.position.z);
		Host.Run(1);
		Assert.Equal(3, dusman.transform.localScale.x, 2);
		Assert.True(dusman.GetComponent<Animator>().GetBool("IsCatched") && dusman.GetComponent<AudioSource>().enabled);
		Assert.False(dusman.SettingButton.activeSelf || dusman.Controls.activeSelf);
		Assert.Contains("You died", Host.Shown);
		// Moving the player 23 away from z 3 clears IsCatched but does not shrink the enemy. The
		// death panel still opens 4.5 s later.
		Oyuncu.transform.position = new Vector3(0, 0, -20);
		Host.Frame();
		Assert.False(dusman.GetComponent<Animator>().GetBool("IsCatched"));
		Assert.Equal(3, dusman.transform.localScale.x, 2);
		Host.Run(4.5f);
		OlumPaneliAcik(dusman.DeadPanel);
	}

	[Fact]
	public void TakipciYuzYuzeGelinceBirKezCiglikAtar() {
		FollowPlayer takipci = Dusman<FollowPlayer>(6);
		takipci.FollowDistance = 2;
		takipci.transform.rotation = Quaternion.Euler(0, 40, 0);
		takipci.GetComponent<Animator>().enabled = false;
		Oyuncu.transform.rotation = Quaternion.Euler(0, 355, 0);
		Host.Run(1);
		Assert.Equal(6, takipci.transform.position.z);
		Assert.False(takipci.GetComponent<Animator>().enabled);
		// The player at z 3 is 3 from the enemy at z 6. Within 0.2 s the enemy must close to under
		// 3 and enable its Animator, while the scream sound only comes by 0.7 s.
		Oyuncu.transform.position = new Vector3(0, 0, 3);
		Host.Run(0.2f);
		Assert.True(Vector3.Distance(Oyuncu.transform.position, takipci.transform.position) < 3 && takipci.GetComponent<Animator>().enabled);
		Assert.False(takipci.GetComponent<AudioSource>().enabled);
		Host.Run(0.5f);
		Assert.True(takipci.GetComponent<AudioSource>().enabled);
		// A further second with the Animator switched off must not turn it on again, so the
		// reaction happens once.
		takipci.GetComponent<Animator>().enabled = false;
		Host.Run(1);
		Assert.False(takipci.GetComponent<Animator>().enabled);
	}
	static Animator Anim(string ad) {
		Animator anim = Yeni<Animator>(ad);
		anim.enabled = false;
		anim.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { length = 1 } } };
		return anim;
	}

	/// <summary>
	/// Each row gives the clicks needed, 12 for QuickEvent and 18 for KarimizAnimBicaklanmQuick,
	/// and the clicks actually made: one more or an equal number in one row, one fewer in the
	/// other.
	/// </summary>
	[Theory]
	[InlineData(typeof(QuickEvent), 12, 13)]
	[InlineData(typeof(QuickEvent), 12, 11)]
	[InlineData(typeof(KarimizAnimBicaklanmQuick), 18, 18)]
	[InlineData(typeof(KarimizAnimBicaklanmQuick), 18, 17)]
	public void BogusmaYeterinceTiklanincaKurtulurYoksaOlur(System.Type tip, int gerekli, int tik) {
		dynamic b = Obje("Bogusma").AddComponent(tip);
		b.gameObject.AddComponent<BoxCollider>();
		b.BogusmaAnim = Anim("BogusmaAnim");
		b.OlmeAnim = Anim("OlmeAnim");
		b.KurtulmaAnim = Anim("KurtulmaAnim");
		b.audio = Ses(Obje("Ses").transform);
		b.audio.enabled = false;
		b.DeadPanel = OlumPaneli();
		b.SettingButton = Yeni<Image>("SettingsButton").gameObject;
		Doldur(b, "BogusmaItem", "OlmeItem", "KurtulmaItem", "player", "Controls");
		b.CallAds = Yeni<TumReklamlarınKombini>("Reklam");
		Host.Frame();
		Assert.False(b.BogusmaItem.activeSelf);
		b.OnTriggerEnter();
		Assert.True(b.audio.enabled && b.BogusmaItem.activeSelf && b.BogusmaAnim.enabled);
		// Null at once because the stub Destroy removes a component from its object's list
		// immediately.
		Assert.Null(b.GetComponent<Collider>());
		Assert.False(b.Controls.activeSelf || b.player.activeSelf);
		// Each pass clicks and then runs a 0.1 s frame, and one extra frame follows the last
		// click. With 13 clicks against 12 needed, the frame at i 11 is skipped, so the twelfth
		// and thirteenth clicks fall into one frame.
		for (int i = 0; i <= tik; i++) {
			if (i < tik) Host.Click(960, 540);
			if (i != 11 || tik <= gerekli) Host.Frame(0.1f);
		}
		if (tik >= gerekli) {
			Assert.True(b.KurtulmaItem.activeSelf && b.KurtulmaAnim.enabled);
			Assert.False(b.BogusmaItem.activeSelf || b.BogusmaAnim.enabled);
			Host.Run(1.1f, 0.1f);
			bool geriDoner = tip == typeof(QuickEvent);
			Assert.Equal(!geriDoner, b.KurtulmaItem.activeSelf);
			Assert.Equal(geriDoner, b.player.activeSelf && b.Controls.activeSelf);
			Assert.False(b.OlmeItem.activeSelf);
		} else {
			Host.Run(4, 0.1f);
			Assert.True(b.OlmeItem.activeSelf && b.OlmeAnim.enabled);
			Assert.Contains("You died", Host.Shown);
			Assert.False(b.SettingButton.GetComponent<Image>().enabled || b.DeadPanel.activeSelf);
			Host.Run(1.1f, 0.1f);
			OlumPaneliAcik(b.DeadPanel);
		}
	}
}

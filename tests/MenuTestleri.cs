using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestleri : OyunTesti {
	[Fact]
	public void J1_IlkAcilisVarsayilanlariYazarVePaneliGosterir() {
		FirstOpen ilk = MenuAc();
		Assert.False(ilk.MainCamera.activeSelf);
		Assert.False(ilk.MainCanvas[0].activeSelf);
		Assert.True(ilk.FirstOpenPanel.activeSelf && ilk.FirstOpenCamera.activeSelf);
		Assert.Equal("Graphics", Yazi("Graphic Text"));
		Assert.Equal("OK", Yazi("OkText"));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(ilk.KaliteArkaPlanlar[0].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstOpen"));
		Assert.Equal(35f, PlayerPrefs.GetFloat("ControlSensivity"));
		Assert.Equal(1, PlayerPrefs.GetInt("TotalHeart"));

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

	[Theory]
	[InlineData(5f, 3, 12, 35f, 1, 0, 0)]
	[InlineData(40f, 3, 5, 40f, 3, 5, 4)]
	public void J1_SonrakiAcilisBozukKayitlariOnarir(float hassasiyet, int kalp, int kabus, float yeniHassasiyet, int yeniKalp, int yeniKabus, int yeniKacis) {
		PlayerPrefs.SetInt("FirstOpen", 1);
		PlayerPrefs.SetFloat("ControlSensivity", hassasiyet);
		PlayerPrefs.SetInt("TotalHeart", kalp);
		PlayerPrefs.SetInt("KabusCurrentLevel", kabus);
		PlayerPrefs.SetInt("KacisCurrentLevel", 4);
		FirstOpen ilk = MenuAc();
		Assert.True(ilk.MainCamera.activeSelf);
		Assert.False(ilk.FirstOpenPanel.activeSelf);
		Assert.Equal(yeniHassasiyet, PlayerPrefs.GetFloat("ControlSensivity"));
		Assert.Equal(yeniKalp, PlayerPrefs.GetInt("TotalHeart"));
		Assert.Equal(yeniKabus, PlayerPrefs.GetInt("KabusCurrentLevel"));
		Assert.Equal(yeniKacis, PlayerPrefs.GetInt("KacisCurrentLevel"));
	}

	[Fact]
	public void J41_DilIngilizceBaslarCevirirVeGeriDuser() {
		Assert.Equal("OK", Language.Get("Ok_Note"));
		Language.SwitchLanguage("tr");
		Assert.Equal("TR", Language.CurrentLanguage());
		Assert.Equal("Tamam", Language.Get("Ok_Note"));
		Language.SwitchLanguage("DE");
		Assert.Equal("OK", Language.Get("Ok_Note"));
		Assert.Equal("YokBoyleAnahtar", Language.Get("YokBoyleAnahtar"));
	}
}

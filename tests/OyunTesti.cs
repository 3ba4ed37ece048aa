/*
 * Shared base for the game's xUnit tests. Host is static, so the assembly attribute turns off
 * parallel runs, and since xUnit builds a new instance for each test, the constructor resets Host
 * before every test. The helpers build objects through Sahneler and set up the sounds, menu scene
 * and death panel that the test classes share.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a reset engine and ends with no exception thrown by a script.</summary>
public abstract class OyunTesti : IDisposable {
	protected OyunTesti() { Host.Reset(); }

	public void Dispose() { Assert.DoesNotContain(Host.Log, satir => satir.StartsWith("Exception")); }

	protected static T Yeni<T>(string ad, GameObject ebeveyn = null, bool aktif = true) where T : Component { return Sahneler.Yeni<T>(ad, ebeveyn, aktif); }
	protected static GameObject Obje(string ad, GameObject ebeveyn = null, bool aktif = true) { return Sahneler.Obje(ad, ebeveyn, aktif); }
	/// <summary>Gives each unset GameObject field a new object named after it; the named ones are active.</summary>
	protected static void Doldur(Component c, params string[] aktifler) {
		foreach (FieldInfo alan in c.GetType().GetFields())
			if (alan.FieldType == typeof(GameObject) && alan.GetValue(c) == null)
				alan.SetValue(c, Obje(alan.Name, null, Array.IndexOf(aktifler, alan.Name) >= 0));
	}

	protected static string Yazi(string ad) { return GameObject.Find(ad).GetComponent<Text>().text; }

	protected static AudioSource Ses(Component c, float uzunluk = 1) {
		AudioSource ses = c.gameObject.AddComponent<AudioSource>();
		ses.clip = new AudioClip { length = uzunluk };
		return ses;
	}

	protected static FirstOpen MenuAc() {
		Sahneler.Kaydet();
		Application.LoadLevel(0);
		Host.Frame();
		Host.Frame();
		return GameObject.Find("FirstOpen").GetComponent<FirstOpen>();
	}
	protected static GameObject OlumPaneli() {
		GameObject panel = Obje("DeadPanel", null, false);
		Yeni<Text>("RetryButtonText", panel);
		Yeni<Text>("BackToMainMenuButtonText", panel);
		return panel;
	}

	/// <summary>
	/// Find only sees objects active in the hierarchy, so both text lookups also require the panel
	/// to be active.
	/// </summary>
	protected static void OlumPaneliAcik(GameObject panel) {
		Assert.True(panel.activeSelf);
		Assert.Equal(("Retry", "Main Menu"), (Yazi("RetryButtonText"), Yazi("BackToMainMenuButtonText")));
	}
}

/*
 * Loading screen: shows an ad, starts loading scene NextLevelIndex with activation held back, and
 * after a 1.5 second delay lets Update fill loadingBar from the load progress, activating the
 * scene once the bar is full.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Analytics;

public class MiniLoading : MonoBehaviour
{

	public float loadingTime;
	public Image loadingBar;
	public Text percent;
	public int NextLevelIndex;

	private AsyncOperation sceneLoadingOperation;

	public TumReklamlarınKombini CallAds;
	public bool DelayBool;
	// Use this for initialization

	void Start ()
	{
	
		if(GameObject.Find("ObjeToplamUI")){
			GameObject.Find("ObjeToplamUI").SetActive(false);
		}

		// The listed indices get a rewarded video; every other index gets an interstitial.
		if (NextLevelIndex == 4 || NextLevelIndex == 7 || NextLevelIndex == 10 || NextLevelIndex == 13 || NextLevelIndex == 16 || NextLevelIndex == 19 || NextLevelIndex == 23 || NextLevelIndex == 26 || NextLevelIndex == 29) {
			CallAds.ShowRewardedVideo ();
		}
		else
		{
			CallAds.ShowInterstitial ();
		}

		GameObject.Find ("LoadingText").GetComponent<Text> ().text = Language.Get("Loading_Title");
		GameObject.Find ("SettingsButton").SetActive (false);
		sceneLoadingOperation = Application.LoadLevelAsync (NextLevelIndex);
		// While activation is held back, progress stops at 0.9 until Update allows activation.
		sceneLoadingOperation.allowSceneActivation = false;
		loadingBar.fillAmount = 0;


		Analytics.CustomEvent ("From " +Application.loadedLevel + " To " + NextLevelIndex);
		Time.timeScale = 1.0f;
		StartCoroutine(Delay());

	}

	IEnumerator Delay()
	{
		yield return new WaitForSeconds (1.5f);
		DelayBool = true;

	}


	// Update is called once per frame
	void Update ()
	{
		if (DelayBool) {

			if (loadingBar.fillAmount <= 1)
				loadingBar.fillAmount += sceneLoadingOperation.progress;
			if (loadingBar.fillAmount == 1)
				sceneLoadingOperation.allowSceneActivation = true;
			percent.text = (loadingBar.fillAmount * 100f).ToString ("f0");
		}
	}
}

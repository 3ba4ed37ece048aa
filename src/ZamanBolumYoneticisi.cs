/*
 * When GeriSayimVarMi is 0, runs a level countdown shown as minutes and seconds. At the end it
 * shows the first child of BolumGecmeVeZamanPaneli, freezes time and makes the settings toggle
 * non-interactable.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZamanBolumYoneticisi : MonoBehaviour { 
    public float BolumZamanSiniri;
    public Text GeriSayimText;
    private Toggle SettingButton;
    private GameObject BitisButonlariPanel;
    public int GeriSayimVarMi;
    // Use this for initialization
    void Start() {
        if (GeriSayimVarMi==0) {
            GeriSayimText.text = BolumZamanSiniri.ToString();
        }
        SettingButton = GameObject.Find("SettingsButton").GetComponent<Toggle>();
    }

    // Update is called once per frame
    private void Update() {
        if (GeriSayimVarMi == 0) {
            // Stopping at 0.9 rather than 0 ends the level once the floored display already reads
            // 00:00.
            if (BolumZamanSiniri > 0.9f)
            {
                BolumZamanSiniri -= Time.deltaTime;
			// Example: 125.4 seconds gives 2 minutes and 5 seconds, shown as 02:05.
			GeriSayimText.text = Mathf.Floor(BolumZamanSiniri / 60).ToString("00") + ":" + Mathf.Floor(BolumZamanSiniri % 60).ToString("00");
            }
            else if (BolumZamanSiniri <= 0.9f)
            {
                BitisButonlariPanel =
                GameObject.Find("BolumGecmeVeZamanPaneli").transform.GetChild(0).gameObject;
                BitisButonlariPanel.SetActive(true);
                Time.timeScale = 0;
                SettingButton.interactable = false;
            }            
        }

    }
	
	/// <summary>
	/// Hides the end panel again but leaves timeScale at 0.
	/// </summary>
	public void MevcutBolumIndexGuncelle() {
        BitisButonlariPanel = GameObject.Find("BolumGecmeVeZamanPaneli").transform.GetChild(0).gameObject;
        BitisButonlariPanel.SetActive(false);
    }
}

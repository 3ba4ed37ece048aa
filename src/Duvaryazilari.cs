/*
 * Shows the wall-text set that matches the current language. Start reads
 * Language.CurrentLanguage() as a string and activates one of ten GameObjects for codes such as
 * TR, EN or ZH.
 */
using UnityEngine;
public class Duvaryazilari : MonoBehaviour {
	public string Language_;

	public GameObject[] Notlar;

	public GameObject CnTextureleri;
	public GameObject EnTextureleri;
	public GameObject FrTextureleri;
	public GameObject DeTextureleri;
	public GameObject RuTextureleri;
	public GameObject EsTextureleri;
	public GameObject TrTextureleri;
	public GameObject HıTextureleri;
	public GameObject IdTextureleri;
	public GameObject PtTextureleri;

	void Start()
	{
		Language_ = Language.CurrentLanguage().ToString();
		// A code without a case activates nothing, and nothing is deactivated here, so any set
		// already active in the scene stays visible.
		switch (Language_)
		{

			case "TR":
				TrTextureleri.SetActive(true);
				break;


			case "EN":
				EnTextureleri.SetActive(true);

				break;

			case "DE":
				DeTextureleri.SetActive(true);

				break;

			case "ES":
				EsTextureleri.SetActive(true);

				break;

			case "FR":
				FrTextureleri.SetActive(true);

				break;

			case "ZH":
				CnTextureleri.SetActive(true);
				break;

			case "RU":
				RuTextureleri.SetActive(true);
				break;

			case "HI":
				HıTextureleri.SetActive(true);
				break;

			case "PT":
				PtTextureleri.SetActive(true);
				break;

			case "ID":
				IdTextureleri.SetActive(true);
				break;




		}
	}
}

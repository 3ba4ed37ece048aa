/*
 * Shows the computer note object when BilgisayarNotuAc is called.
 */
using UnityEngine;

public class AltyazilarZemin : MonoBehaviour {
	public GameObject BilgisayarNotu;

	public void BilgisayarNotuAc()
	{
		BilgisayarNotu.SetActive (true);
	}
}

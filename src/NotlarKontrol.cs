/*
 * Shows the note at the given index; the index must be in range.
 */
using UnityEngine;

public class NotlarKontrol : MonoBehaviour {
	public GameObject[] Notlar;

	public void NotuAc(int index)
	{
		Notlar [index].SetActive (true);
	}
}

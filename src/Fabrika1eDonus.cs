/*
 * Entering the trigger saves StartPosition2Index 1, read by FabrikaStartPosition to pick the
 * spawn.
 */
using UnityEngine;

public class Fabrika1eDonus : MonoBehaviour {


	public void OnTriggerEnter()
	{
		PlayerPrefs.SetInt ("StartPosition2Index", 1);
	}
}

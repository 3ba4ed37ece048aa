/*
 * Hides Hands, shows it after Countdown seconds, then removes this component so Update stops.
 */
using UnityEngine;

public class EllerSonradanGelsin : MonoBehaviour {
	public float Countdown;
	public GameObject Hands;
	void Start () {
		Hands.SetActive (false);
	}
	
	void Update () {
		Countdown = Countdown - Time.deltaTime;
		if (Countdown <= 0) {
			Hands.SetActive (true);
			Destroy (this);
		}
	}
}

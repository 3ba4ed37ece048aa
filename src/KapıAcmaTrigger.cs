/*
 * Opens the DoorScript of Kapı on trigger entry, plays its sound, and removes this collider so it
 * happens once.
 */
using UnityEngine;

public class KapıAcmaTrigger : MonoBehaviour {
	public GameObject Kapı;
	DoorScript KapıScript;
	void Start(){
		KapıScript = Kapı.GetComponent<DoorScript> ();
	}

	public void OnTriggerEnter()
	{
		KapıScript.open = true;
		Kapı.GetComponent<AudioSource> ().Play();
		Destroy (GetComponent<Collider>());
	}
}

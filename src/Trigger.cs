/*
 * Enables anim on the first trigger entry; destroying the collider stops repeats.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {

	public Animator anim;

	void Start ()
	{
		anim.enabled = false;
	}

	public void OnTriggerEnter ()
	{
		Destroy(GetComponent<Collider>());
		anim.enabled = true;
	
	}
}

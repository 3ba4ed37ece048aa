using UnityEngine;
using System.Collections;

/// <summary>
/// Turns toward the player and creeps forward while in range, and enables the scream once when the
/// player is looking at it.
/// </summary>
public class FollowPlayer : MonoBehaviour {
	public float SeekRange;
	public GameObject Player;
	private Vector3 direction;
	public float Speed;
	public float FollowDistance;
	public float AngleDiffrence;
	private bool TekCıglık;
	private Animator Animator_;
	private AudioSource SesKaynak;
	// Use this for initialization
	void Start () {
		
		Animator_= GetComponent<Animator> ();

		SesKaynak = GetComponent<AudioSource>();
		
	}
	// Update is called once per frame
	void Update () {
		direction = transform.position - Player.transform.position;
		if (Vector3.Distance (Player.transform.position, transform.position) <= SeekRange) {
			direction = transform.position - Player.transform.position;
			direction.y=0;
			// Eases 10% of the way toward facing away from the player each frame, so the turn is
			// smoothed rather than instant.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
			if (direction.magnitude > FollowDistance)
			{transform.Translate(0,0,-Speed);}
		}

		// Yaw difference offset by 180 and brought into 0-360; values between 140 and 220 mean the
		// two face each other within about 40 degrees.
		AngleDiffrence = -(transform.localEulerAngles.y - 180 - Player.transform.localEulerAngles.y);
		AngleDiffrence = (AngleDiffrence + 360) % 360;
		// TekCıglık makes the scream fire only once per object lifetime.
		if (AngleDiffrence <= 220 && AngleDiffrence >= 140 && TekCıglık == false) {
			Animator_.enabled = true;
			StartCoroutine(Delay());
			TekCıglık = true;

		}

	}

	IEnumerator Delay()
	{
		yield return new WaitForSeconds (0.5f);
		SesKaynak.enabled = true;

	}
}

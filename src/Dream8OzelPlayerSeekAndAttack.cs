/*
 * Chases the player while within SeekRange and while time runs at scale 1: it pauses the Patrol
 * component, turns toward the player and moves. On reaching AttackRange it sets IsCatched once and
 * hides the UI. Leaving range clears both animator flags and resumes patrol.
 */
using UnityEngine;

public class Dream8OzelPlayerSeekAndAttack : MonoBehaviour {
	public float SeekRange;
	public float AttackRange;
	public GameObject Player;
	Vector3 direction;
	public bool ReturnPatrol;
	public float Speed;
	AudioSource SesKaynagı; 
	public bool Die;
	public GameObject SettingButton;
	public GameObject Controls;

	void Start()
	{
		SesKaynagı = GetComponent<AudioSource> ();
	}
	void Update() {
		if (Vector3.Distance(Player.transform.position, transform.position) <= SeekRange && Time.timeScale==1)
		{
			GetComponent<Patrol>().PatrolOff();
			ReturnPatrol = true;
			direction = transform.position - Player.transform.position;
			// Zeroing y keeps the turn horizontal.
			direction.y = 0;
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
			if (direction.magnitude > AttackRange) {
				// direction points from the player to this object, so LookRotation faces away and
				// the negative local z step moves toward the player.
				transform.Translate(0, 0, -Speed);
				GetComponent<Animator>().SetBool("IsFound", true);
				GetComponent<Animator>().SetBool("IsCatched", false);
			}
			else if (Die == false) {
				GetComponent<Animator>().SetBool("IsFound", false);
				GetComponent<Animator>().SetBool("IsCatched", true);
				SesKaynagı.enabled = true;
				Die = true;
				SettingButton.SetActive (false);
				Controls.SetActive (false);
			}
		}
		else 
		{
			GetComponent<Animator>().SetBool("IsFound", false);
			GetComponent<Animator>().SetBool("IsCatched", false);
			if(ReturnPatrol == true)
			{
				GetComponent<Patrol>().PatrolOn();
				ReturnPatrol = false;
			}
		}
	}
}

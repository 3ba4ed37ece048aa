/*
 * Swings a door between two local Y angles. ChangeDoorState plays the sound, flips Acik and sets
 * Birkez. Update then Slerps localRotation toward Euler(270, open or close angle, 0) until it
 * matches, which clears Birkez.
 */
using UnityEngine;
using UnityEngine.UI;

public class DreamOtomatikOzelKapı : MonoBehaviour {
	public bool Acik;
	public float DoorOpenAngle;
	public float DoorCloseAngle;
	float smooth = 3.0f;
	public bool Birkez=true;
	public void ChangeDoorState()  
	{
		Birkez = true;
		AudioSource SesKaynagı = this.GetComponent<AudioSource>();
		SesKaynagı.Play();
		if (!Acik)
		{
			Acik = true;
		}
		else if (Acik)
		{
			Acik = false;
		}

	}

	void Update () {

		if (Acik == true && Birkez == true)
		{
			Quaternion targetRotation = Quaternion.Euler(270, DoorOpenAngle, 0);
			// Using smooth * deltaTime as the fraction covers part of the remaining angle each
			// frame, so the motion slows near the target.
			transform.localRotation = Quaternion.Slerp(transform.localRotation, targetRotation, smooth * Time.deltaTime);
			// Exact equality with Slerp may never be reached, so the motion can keep running.
			if (transform.localRotation == Quaternion.Euler(270, DoorOpenAngle, 0))
			{
				Birkez = false;
			}
		}
		else if(Acik == false && Birkez == true)
		{
			Quaternion targetRotation = Quaternion.Euler(270, DoorCloseAngle, 0);
			transform.localRotation = Quaternion.Slerp(transform.localRotation, targetRotation, smooth * Time.deltaTime);
			if (transform.localRotation == Quaternion.Euler(270, DoorCloseAngle, 0))
			{
				Birkez = false;
			}
		}
	}
}

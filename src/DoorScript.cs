using UnityEngine;

/// <summary>
/// While open, the door turns to DoorOpenAngle about Y.
/// </summary>
public class DoorScript : MonoBehaviour {
	public bool open;
	public float DoorOpenAngle = 90f;
	float smooth = 3.0f;

	void Update () {
		if (open == true) {
			Quaternion targetRotation = Quaternion.Euler (0, DoorOpenAngle, 0);
			transform.localRotation = Quaternion.Slerp (transform.localRotation, targetRotation, smooth * Time.deltaTime);
		}
	}
}

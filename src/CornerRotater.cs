using UnityEngine;

public class CornerRotater : MonoBehaviour {
	public void RotateCorner()
	{
		// Each click turns the object 90 degrees about Y.
		transform.localRotation = transform.localRotation * Quaternion.Euler (0, 90, 0);
	}
}

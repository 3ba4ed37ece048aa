/*
 * Places the player at a spawn point chosen by the saved StartPositionIndex: 1 and 2 move to named
 * scene markers with a fixed yaw, and any other value keeps the scene's own placement.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartPosition : MonoBehaviour {

	public Vector3 BaslangicYeriVector;
	public int StartPositionIndex;
	void Start () {

		StartPositionIndex = PlayerPrefs.GetInt ("StartPositionIndex");

		switch (StartPositionIndex)
		{

		case 0:
		
		break;

		case 1:
			BaslangicYeriVector = GameObject.Find("UstKatKapisiYeri").transform.position;
			this.transform.position = new Vector3(BaslangicYeriVector.x, BaslangicYeriVector.y, BaslangicYeriVector.z);
			transform.localRotation = Quaternion.Euler(0, 270, 0);
			// Resetting to 0 makes the choice apply to one load only.
			PlayerPrefs.SetInt ("StartPositionIndex", 0);
		break;

		case 2:

			BaslangicYeriVector = GameObject.Find("BodrumKapisiYeri").transform.position;
			this.transform.position = new Vector3(BaslangicYeriVector.x, BaslangicYeriVector.y, BaslangicYeriVector.z);
			transform.localRotation = Quaternion.Euler(0, 0, 0);

			PlayerPrefs.SetInt ("StartPositionIndex", 0);
		break;
		}


	}
}

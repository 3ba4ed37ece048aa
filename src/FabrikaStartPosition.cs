/*
 * Places this object at a spawn point saved in PlayerPrefs. Index 1 moves it to the DonusBaslangic
 * object's position facing 180 degrees and resets the index to 0, so the next load keeps the
 * default position.
 */
using UnityEngine;

public class FabrikaStartPosition : MonoBehaviour {
	public Vector3 BaslangicYeriVector;
	public int StartPositionIndex;

	void Awake()
	{
		StartPositionIndex = PlayerPrefs.GetInt ("StartPosition2Index");
		switch (StartPositionIndex)
		{
			case 0:
				break;

			case 1:
				BaslangicYeriVector = GameObject.Find ("DonusBaslangic").transform.position;
				this.transform.position = new Vector3 (BaslangicYeriVector.x, BaslangicYeriVector.y, BaslangicYeriVector.z);
				this.transform.localRotation = Quaternion.Euler(0, 180,0);
				PlayerPrefs.SetInt ("StartPosition2Index", 0);
				break;
		}
		Debug.Log (BaslangicYeriVector);
	}
	

}

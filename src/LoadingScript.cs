/*
 * Loads the level with the given build index when called.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {
	public void LevelİndexSelect(int index)
	{
		Application.LoadLevel (index);
	}
}

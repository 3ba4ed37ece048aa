using UnityEngine;

/// <summary>
/// The parent of collectables (a drawer, a cupboard): an item inside counts only while it is open.
/// </summary>
public class NesnelerinHareketi : MonoBehaviour {
	public bool open;
}

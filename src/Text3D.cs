/*
 * Reads the TextMesh text at Start and writes the same string back.
 */
using UnityEngine;


public class Text3D : MonoBehaviour
{

	private string text = string.Empty;
	
	
	// Use this for initialization
	void Start()
	{
		text = this.GetComponent<TextMesh>().text;
		transform.GetComponent<TextMesh>().text = text;
	}
}

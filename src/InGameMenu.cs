/*
 * Toggles a pause that stores the current time scale and global volume, zeroes both, and restores
 * the stored values on unpause.
 */
using UnityEngine;


public class InGameMenu : MonoBehaviour {


	private bool m_Paused;
	private float m_TimeScaleRef = 1;
	private float m_VolumeRef = 1;


	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Resets both globals on load, since they outlast the scene that changed them.
	/// </summary>
	void Awake () {
		Time.timeScale = 1;
		AudioListener.volume = 1; 
	}

	void MenuOn()
	{
		m_TimeScaleRef = Time.timeScale;
		Time.timeScale = 0;

		m_VolumeRef = AudioListener.volume;
		AudioListener.volume = 0;

		m_Paused = true;
	}

	public void MenuOff ()
	{
		Time.timeScale = m_TimeScaleRef;
		AudioListener.volume = m_VolumeRef;
		m_Paused = false;
	}



	public void OnMenuStatusChange(){

		if (m_Paused == false) {
			MenuOn ();
		} else {
			MenuOff ();
		}

	}





}

/*
 * Shows pickup and hides pickup1 at start, then swaps them when something enters the trigger.
 */
using UnityEngine;

public class ArabaSilTrigger : MonoBehaviour
{
public GameObject pickup;
public GameObject pickup1;
    // Use this for initialization
		void Start()
    {
		pickup.SetActive(true);
		pickup1.SetActive(false);
    }

public void OnTriggerEnter()
    {
		pickup.SetActive(false);
		pickup1.SetActive(true);
    }
}

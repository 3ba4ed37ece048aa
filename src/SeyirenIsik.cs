/*
 * Blinks myLight on and off at random whole-second intervals.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class SeyirenIsik : MonoBehaviour {
    public float blinkFrequency;
    public GameObject myLight;

    // Use this for initialization
    void Start() {
        // The int overloads of Random.Range exclude the top value, so the first toggle comes after
        // 0 to 4 s and later toggles after 1, 2 or 3 s.
        blinkFrequency = Random.Range(0, 5);
    }

    // Update is called once per frame
    void Update() {
        blinkFrequency -= Time.deltaTime;

        if (blinkFrequency <= 0) {
            if (myLight.activeSelf == false) {
                myLight.SetActive(true);
            }
            else myLight.SetActive(false);

            blinkFrequency = Random.Range(1, 4);
        }
    }
}

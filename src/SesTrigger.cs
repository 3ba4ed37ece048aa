/*
 * Plays this object's sound on the first trigger entry and removes its collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SesTrigger : MonoBehaviour {
    private bool Birkez;

    public void OnTriggerEnter() {
        // Birkez covers entries in the same frame, since Destroy only takes effect after the
        // current update.
        if (Birkez==false)
        {
            Destroy(GetComponent<Collider>());
            AudioSource Audio = GetComponent<AudioSource>();
            Audio.Play();
            StartCoroutine(Delay(Audio.clip.length));
            Birkez = true;
        }
    }

    IEnumerator Delay(float value) {
        yield return new WaitForSeconds(value);
        Destroy(GetComponent<BoxCollider>());
    }
}

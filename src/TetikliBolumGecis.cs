/*
 * Opens the door Kapi DelayTime seconds after a trigger entry. Every entry starts its own delay
 * and its own KapıyıAc call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TetikliBolumGecis : MonoBehaviour {
    public float DelayTime;
    public KacısBolumleriKapı Kapi;

    public void OnTriggerEnter() {
        StartCoroutine(Delay());
    }

    private IEnumerator Delay() {
        yield return new WaitForSeconds(DelayTime);
        Kapi.KapıyıAc();
    }
}

/*
 * Gecikme seconds after Start, lowers the volume of every AudioSource in Sesler by 0.3 in a single
 * step rather than a fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SesKis : MonoBehaviour {
    public AudioSource[] Sesler;
    public float Gecikme;

    // Use this for initialization
    void Start() {
        StartCoroutine(Delay());
    }

    private IEnumerator Delay() {
        yield return new WaitForSeconds(Gecikme);
        for(int a=0; a<Sesler.Length; a++){
            Sesler[a].volume=Sesler[a].volume-0.3f;
        }
    }
}

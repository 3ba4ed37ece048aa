using UnityEngine;

public class ZamanliAnimDurdurma : MonoBehaviour { 
public float AnimTime;
 private float Time_;
    // Update is called once per frame
    void Update () {
	// Disables the Animator once AnimTime seconds have passed since this started. The disable
	// repeats every frame after that.
	Time_ += Time.deltaTime;
	if(Time_>=AnimTime)
	{
		GetComponent<Animator>().enabled=false;
	}
	}
}

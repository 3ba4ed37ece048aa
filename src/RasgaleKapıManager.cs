/*
 * Opens doors in array order, one per interval, through each door's DreamOtomatikOzelKapı, and
 * stops once Index reaches 7.
 */
using UnityEngine;

public class RasgaleKapıManager : MonoBehaviour {
    public GameObject[] Kapılar;
    public float DegisiklikZamanAralıgı;
    public float GecenSure;
    public int Index;

    // Use this for initialization
    void Start() {
        // Starting two seconds short makes the first door open after 2 s. With an interval of 10,
        // the next one opens at 12 s.
        GecenSure = DegisiklikZamanAralıgı - 2;
    }

    // Update is called once per frame
    void Update() {
        GecenSure += Time.deltaTime;
        if (GecenSure >= DegisiklikZamanAralıgı) {
            if (Index != 7) {
                KapıyıAc();
                Index++;
                GecenSure = 0;
            }
        }
    }

    void KapıyıAc() {
        Kapılar[Index].GetComponent<DreamOtomatikOzelKapı>().ChangeDoorState();
    }
}

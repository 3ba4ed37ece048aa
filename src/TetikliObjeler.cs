/*
 * Counts a found object once on trigger entry through the static counter on KacısBolumleriKapı,
 * and can also raise the Adetli outline count.
 */
using UnityEngine;

public class TetikliObjeler : MonoBehaviour {
    bool Birkez = false;
    public bool AdetliOutlineVarMi;
    public AdetliOutlineEffect Adetli;

    public void OnTriggerEnter() {
        if (Birkez==false)
        {
        Destroy(GetComponent<BoxCollider>());
        KacısBolumleriKapı.BulunanObjeSayisiniArttir();
                
        if (AdetliOutlineVarMi == true) {
            Adetli.AdetArttir();
        }
        Birkez = true;
        }
    }
}

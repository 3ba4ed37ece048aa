/*
 * Handles picking up an item with no parent check. The first GetItem plays its sound, raises the
 * found count on KacisBolumleriItemGecme and can raise the outline and subtitle counts. It then
 * destroys the object after the clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToplanaBilenNesnelerBabasizV2 : MonoBehaviour { 
    public bool Check=false;
    public bool OutlineAcilacakMi;
    public AdetliOutlineEffect AdetliOutline;
    public bool AltyaziVarMi;
    public AdetliAltyaziTetik AdetliAltyazi;

    public void GetItem() {
        if (Check==false)
        {
            Check = true;
            AudioSource Audio = GetComponent<AudioSource>();
            Audio.Play();
            KacisBolumleriItemGecme.BulunanObjeSayisiniArttir();
        if (OutlineAcilacakMi == true) {
            AdetliOutline.AdetArttir();
        }
        
        if (AltyaziVarMi==true && AdetliAltyazi != null)
            {
                AdetliAltyazi.AdetArttır();
            }
        StartCoroutine(Delay());
        }
    }
    IEnumerator Delay() {
        // Destroying earlier would cut the sound off, since the AudioSource lives on this object.
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        Destroy(this.gameObject);

    }
}

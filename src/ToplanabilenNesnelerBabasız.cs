/*
 * Handles a parentless pickup that can also open a UI note. The first GetItem plays the sound,
 * raises the found count on KacisBolumleriItemGecme and can raise the outline and subtitle counts.
 * It then destroys the object after the clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToplanabilenNesnelerBabasız : MonoBehaviour { 
    public bool Check=false;
    public NotlarKontrol Notlar;
            public int ArayuzNotVarMi;
    public int NotIndex;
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
        
        // Only the value 1 opens note NotIndex through Notlar, and any other value skips it.
        if (ArayuzNotVarMi==1)
        {
            Notlar.NotuAc(NotIndex);
	    }

        if (AltyaziVarMi==true && AdetliAltyazi != null)
            {
                AdetliAltyazi.AdetArttır();
            }
        StartCoroutine(Delay());
        }
    }
    IEnumerator Delay() {
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        Destroy(this.gameObject);

    }
}

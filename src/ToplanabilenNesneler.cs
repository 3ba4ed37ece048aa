/*
 * Handles picking up an item that sits inside a parent that can open. The first GetItem while the
 * parent is open plays the sound, applies one outline effect, frees the listed rigidbodies and
 * raises the subtitle count. It also raises the found count on KacısBolumleriKapı, then destroys
 * the object once the sound ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using cakeslice;

public class ToplanabilenNesneler : MonoBehaviour { 
    public bool Check=false;
    public GameObject Babası;
    private bool Bikere = false;
    public bool TekilOutlineAcilacakMi;
    public Outline TekilOutlineObje;
    public bool AdetliOutlineAcilacakMi;
    public AdetliOutlineEffect AdetliOutlineObje;
    public bool CogulOutlineAcilacakMi;
    public Outline[] CogulOutlineObje;

    public bool RigidBodyAktifMi;
    public Rigidbody[] CogulRigidBody;
    public bool AltyaziVarMi;
    public AdetliAltyaziTetik AdetliAltyazi;
    public void GetItem() {
        // An item inside counts only while the parent's NesnelerinHareketi is open; a pickup while
        // it is closed does nothing, so the item can be picked up once it opens.
        if (Bikere == false && Babası.GetComponentInParent<NesnelerinHareketi>().open == true)
        {
            // Once Bikere is set, later calls skip everything. NesnelerinHareketi is looked up on
            // Babası or on its nearest ancestor that has one.
            Bikere = true;
            Check = true;
            AudioSource Audio = GetComponent<AudioSource>();
            Audio.Play();
            // Only one outline branch runs, in the priority order single, counted, then multiple.
            // The single outline is toggled, so a disabled one lights up and an enabled one turns
            // off.
            if (TekilOutlineAcilacakMi == true)
            {
                if (TekilOutlineObje.enabled == false)
                {
                    TekilOutlineObje.enabled = true;

                }
                else
                {
                    TekilOutlineObje.enabled = false;
                }
            }
            else if (AdetliOutlineAcilacakMi==true)
            {
                AdetliOutlineObje.AdetArttir();
            }

            else if (CogulOutlineAcilacakMi == true)
            {
                for (int a = 0; a < CogulOutlineObje.Length; a++)
                {
                    CogulOutlineObje[a].enabled = true;
                }
            }

            if (RigidBodyAktifMi == true)
            {
                // Clearing isKinematic hands these bodies to physics, so they can fall or be
                // pushed.
                for (int a = 0; a < CogulRigidBody.Length; a++)
                {
                    CogulRigidBody[a].isKinematic = false;
                }
            }

            if (AltyaziVarMi==true && AdetliAltyazi != null)
            {
                AdetliAltyazi.AdetArttır();
            }
            // The item counts toward the found total and is destroyed after its sound.
            if (Check == true)
            {
                KacısBolumleriKapı.BulunanObjeSayisiniArttir();
                StartCoroutine(Delay());
            }
        }
    }
    IEnumerator Delay() {
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        Destroy(this.gameObject);

    }
}

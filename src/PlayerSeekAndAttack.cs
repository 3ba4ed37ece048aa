/*
 * Drives an enemy that stops patrolling to chase the player inside SeekRange and catches them
 * inside AttackRange. Update picks chase, catch or patrol each frame, switching the Patrol
 * component and the Animator's IsFound and IsCatched parameters. A catch sets Die, which makes
 * OnGUI draw the note and start Delay. Four seconds later Delay sets bitti, which keeps Update in
 * the patrol branch from then on. It then either shows the dead panel or opens the door Kapi.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class PlayerSeekAndAttack : MonoBehaviour {
    public float SeekRange;
    public float AttackRange;
    public GameObject Player;
    private Vector3 direction;
    public bool ReturnPatrol;
    public float Speed;
    private AudioSource SesKaynagı;
    public TumReklamlarınKombini CallAds;
    public GameObject DeadPanel;
    public GameObject SettingButton;
    public GameObject Controls;
    public bool Die;
    public bool bitti;
    private GUIStyle LabelGuiStyle = new GUIStyle();
    private string UyanNote;
    public Font myFont;
    public AudioSource ChaseAudioSource;
    private bool ChaseNote;
    public int RunNoteVarMi;
    private string RunNote;
    public bool KapatilacakSesVarMi;
    public AudioSource KapatilacakSes;
    public bool OzelGecisVarMi;
    public KacısBolumleriKapı Kapi;
    public int OldunNote;
    public Blur Blur_;

    // Use this for initialization
    void Start() {
        SesKaynagı = GetComponent<AudioSource>();
        // Font size scales with screen height, for example 135 pixels at a height of 1080.
        LabelGuiStyle.fontSize = Screen.height/8;
        LabelGuiStyle.normal.textColor = Color.white;
        LabelGuiStyle.font = myFont;
        LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
        // OldunNote picks the note text: 0 uses the Uyan_Note key, and any other value uses
        // Die_Note.
        if (OldunNote == 0) UyanNote = Language.Get("Uyan_Note");
        else UyanNote = Language.Get("Die_Note");
        // With any RunNoteVarMi other than 0, RunNote is left null.
        if (RunNoteVarMi == 0) RunNote = Language.Get("Run_Note");
    }

    // Update is called once per frame
    void Update() {
        // Chasing needs timeScale to be exactly 1, so a paused game falls to the patrol branch.
        if ((Vector3.Distance(Player.transform.position, transform.position) <= SeekRange) &&
            (Time.timeScale == 1) && bitti == false) {
            GetComponent<Patrol>().PatrolOff();
            ReturnPatrol = true;
            // direction points from the player to the enemy, so LookRotation turns the enemy's
            // back to the player and the negative z Translate below moves it toward them. Zeroing
            // y keeps the turn horizontal.
            direction = transform.position - Player.transform.position;
            direction.y = 0;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
            if (direction.magnitude > AttackRange) // Kovala
            {
                // Speed is applied once per frame, not scaled by deltaTime.
                transform.Translate(0, 0, -Speed);
                GetComponent<Animator>().SetBool("IsFound", true);
                GetComponent<Animator>().SetBool("IsCatched", false);
                ChaseNote = true;
                ChaseAudioSource.enabled = true;
            }
            else // Saldır
            {
                // Die makes the catch setup run once, until Delay clears it.
                if (Die == false) {
                    ChaseNote = false;
                    ChaseAudioSource.enabled = false;
                    GetComponent<Animator>().SetBool("IsFound", false);
                    GetComponent<Animator>().SetBool("IsCatched", true);
                    SesKaynagı.enabled = true;
                    Die = true;
                    SettingButton.GetComponent<Image>().enabled = false;
                    Controls.SetActive(false);
                    Blur_.enabled = true;
                    if (KapatilacakSesVarMi == true) {
                        KapatilacakSes.enabled = false;
                    }
                }
            }
        }
        else // Gez
        {
            ChaseNote = false;
            ChaseAudioSource.enabled = false;
            GetComponent<Animator>().SetBool("IsFound", false);
            GetComponent<Animator>().SetBool("IsCatched", false);
            if (ReturnPatrol == true) {
                GetComponent<Patrol>().PatrolOn();
                ReturnPatrol = false;
            }
        }
    }

    void OnGUI() {
        if (Die == true) {
            // Rect example at 1920x1080: x is 960 minus 50, y is 540 minus 25, and the box is 100
            // by 50, centred, with MiddleCenter text centred on it.
            GUI.Label(
                new Rect(Screen.width/2 - (Screen.width/38.4f),
                    Screen.height/2 - (Screen.height/43.2f),
                    Screen.width/19.2f, Screen.height/21.6f), UyanNote, LabelGuiStyle);
            // OnGUI can run several times a frame, and each call while Die is true starts another
            // Delay. The first one to finish clears Die.
            StartCoroutine(Delay());
        }

        if (ChaseNote == true) {
            GUI.Label(new Rect((Screen.width/2 - (Screen.width/4)),
                    Screen.height/1.2f - ((Screen.height/4)), (Screen.width/2), (Screen.height/2)),
                RunNote, LabelGuiStyle);
        }
    }
    IEnumerator Delay() {
        yield return new WaitForSeconds(4);
        if (Die == true) {
            Die = false;
            ChaseNote = false;
            bitti = true;
        }

        // DeadPanel is activated before the Find calls, since GameObject.Find skips inactive
        // objects.
        if (OzelGecisVarMi == false) {
            DeadPanel.SetActive(true);
            GameObject.Find("RetryButtonText").GetComponent<Text>().text = Language.Get("Retry_Note");
            GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text =
                Language.Get("BackToMainMenu_Header");
        }
        else {
            Kapi.KapıyıAc();
        }
    }
}

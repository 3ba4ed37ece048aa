/*
 * Entering the trigger hides the player and the controls and starts the struggle animation. OnGUI
 * then counts each press of a large empty-text button while Update runs the countdown. On escape,
 * the KurtulmaItem animation plays, and KurtulmaAnimDelay restores the player and the controls
 * after its first clip's length. On death, the OlmeItem animation plays with the localized die
 * note, and Delay shows the dead panel after that clip's length.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tap-fast struggle: the player has 5 seconds to reach 12 taps. Reaching 12 plays the
/// escape animation; running out of time first plays the death animation and then the death panel.
/// </summary>
public class QuickEvent : MonoBehaviour {
    public Animator BogusmaAnim;
    public Animator OlmeAnim;
    public Animator KurtulmaAnim;
    public GameObject BogusmaItem;
    public GameObject OlmeItem;
    public GameObject KurtulmaItem;
    public GameObject player;
    private bool Trigger;
    public AudioSource audio;
    public bool Die;
    private int Counter;
    public GUIStyle ButtonGuiStyle = new GUIStyle();
    private GUIStyle LabelGuiStyle = new GUIStyle();
    public Font myFont;
    private float timeLeft = 5f;
    public TumReklamlarınKombini CallAds;
    public GameObject DeadPanel;
    public GameObject SettingButton;
    private string DieNote;
    public GameObject Controls;

    // Use this for initialization
    void Start() {
        BogusmaItem.SetActive(false);
        OlmeItem.SetActive(false);
        KurtulmaItem.SetActive(false);
        ButtonGuiStyle.fontSize = Screen.height/15;
        LabelGuiStyle.fontSize = Screen.height/10;
        LabelGuiStyle.normal.textColor = Color.white;
        LabelGuiStyle.font = myFont;
        LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
        DieNote = Language.Get("Die_Note");
        if (Controls == null) Controls = GameObject.Find("Controls");
    }

    public void OnTriggerEnter() {
        audio.enabled = true;
        // Removing the collider stops further trigger entries from restarting the struggle.
        Destroy(GetComponent<Collider>());

        Controls.SetActive(false);
        Trigger = true;
        BogusmaItem.SetActive(true);
        BogusmaAnim.enabled = true;
        player.SetActive(false);
    }

    private void OnGUI() {
        if (Trigger == true) {
            // Rect example at 1920x1080: x is 960 minus 1200, so -240, and y is 216. The button is
            // 2400 by 1350, so it covers the full width from a fifth of the way down.
            if (GUI.Button(new Rect(
                    Screen.width/2 - (Screen.width/1.6f), Screen.height - (Screen.height/1.25f),
                    Screen.width/0.8f, Screen.height/0.8f), "", ButtonGuiStyle)) {
                Counter++;
                Debug.Log(Counter);
            }
        }

        if (Die == true) {
            GUI.Label(
                new Rect(Screen.width/2 - (Screen.width/38.4f), Screen.height/2 - (Screen.height/43.2f),
                    Screen.width/19.2f, Screen.height/21.6f), DieNote, LabelGuiStyle);
            SettingButton.GetComponent<Image>().enabled = false;
        }
    }

    private void Update() {
        if (Trigger == true) {
            // timeLeft counts down only while Trigger is true and is never reset, so the event
            // runs once.
            timeLeft -= Time.deltaTime;
            // Taps that push the count past 12 within one frame still escape.
            if (Counter >= 12 && timeLeft > 0) {
                BogusmaItem.SetActive(false);
                BogusmaAnim.enabled = false;

                KurtulmaItem.SetActive(true);
                KurtulmaAnim.enabled = true;

                KurtulmaItem.SetActive(true);
                KurtulmaAnim.enabled = true;
                // The coroutine runs up to its first check at once, so Trigger must still be true
                // here. Clearing it before this call would skip the restore.
                StartCoroutine(KurtulmaAnimDelay());
                Trigger = false;
            }
            else if (timeLeft <= 0 && Counter < 12 && timeLeft < 0) {
                BogusmaAnim.enabled = false;
                BogusmaItem.SetActive(false);

                OlmeItem.SetActive(true);
                OlmeAnim.enabled = true;
                Trigger = false;
                Die = true;
                StartCoroutine(Delay());
            }
        }
    }

    private IEnumerator KurtulmaAnimDelay() {
        if (Trigger == true) {
            // Waits for the first clip in the escape controller, so the player returns once that
            // clip has played.
            yield return new WaitForSeconds(KurtulmaAnim.runtimeAnimatorController.animationClips[0].length);
            Destroy(GetComponent<Collider>());
            KurtulmaItem.SetActive(false);
            player.SetActive(true);
            Controls.SetActive(true);
        }
    }

    private IEnumerator Delay() {
        yield return new WaitForSeconds(OlmeAnim.runtimeAnimatorController.animationClips[0].length);
        if (Die == true) {
            Die = false;
        }

        CallAds.ShowBanner();
        DeadPanel.SetActive(true);
        // These Find calls work only after DeadPanel is active, because GameObject.Find skips
        // inactive objects.
        GameObject.Find("RetryButtonText").GetComponent<Text>().text = Language.Get("Retry_Note");
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text =
            Language.Get("BackToMainMenu_Header");
    }
}

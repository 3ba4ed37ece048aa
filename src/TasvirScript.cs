/*
 * Plays a video scene and records CurrentLevel as 10 in PlayerPrefs. After 67 seconds it swaps the
 * video for a canvas with localized replay and back buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TasvirScript : MonoBehaviour
{
    private string BackMenu;
    private string Replay;
    public float Time_;
    public GameObject Canvas;
    public GameObject Video;
    // Use this for initialization
    void Start()
    {
        BackMenu = Language.Get("Devamet_Note");
        Replay=Language.Get("ReplayButton_Header");
        PlayerPrefs.SetInt("CurrentLevel", 10);
    }

    // Update is called once per frame
    void Update()
    {
        Time_ += Time.deltaTime;
        if (Time_ >= 67) // Videonun uzunluğu
        {
            // The canvas is activated before SetLanguage because GameObject.Find skips inactive
            // objects. This block repeats every frame once the time is reached.
            Canvas.SetActive(true);
            SetLanguage();
            Video.SetActive(false);
        }
    }

    void SetLanguage()
    {
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = BackMenu;
        GameObject.Find("ReplayButtonText").GetComponent<Text>().text = Replay;
    }

    public void ReplayScene()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void OpenMainMenu()
    {
        Application.LoadLevel(13);
    }
}

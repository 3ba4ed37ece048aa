/*
 * Plays a timed computer scene. Entering the trigger switches to the second camera and arm, hides
 * the Move and Look objects by scaling them to zero, and starts a timer in Update. As the timer
 * passes AnimTime1 and AnimTime2, it activates Compt1 and Compt2. At TotalAnimTime it restores the
 * first camera, the arm and the controls, and turns off this object's BoxCollider.
 */
using UnityEngine;
using UnityEngine.UI;

public class BilgisayarTetikler : MonoBehaviour
{
    public Camera camera1;
    public Camera camera2;
    public GameObject Kol;
    public GameObject Kol2;
    public GameObject Compt1;
    public GameObject Compt2;
    public float TotalAnimTime;
    public float AnimTime1;
    public float AnimTime2;
    public float Timer;
    public bool Enter;
    public AltyazilarZemin AltyaziZemin;
    // Use this for initialization
    void Start()
    {
        Kol2.SetActive(false);
    }

    public void OnTriggerEnter()
    {
        AltyaziZemin.BilgisayarNotuAc();
        camera1.enabled = false;
        camera2.enabled = true;
        GameObject.Find("Move").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("Look").transform.localScale = new Vector3(0, 0, 0);
        Kol.SetActive(false);
        Kol2.SetActive(true);
        Enter=true;
    }

    // Update is called once per frame
    void Update()
    {
        // Enter is never cleared, so once TotalAnimTime is passed the restore block repeats every
        // frame.
        if (Enter==true)
        {
        Timer+=Time.deltaTime;
        if(Timer>=TotalAnimTime)
        {
            Kol2.SetActive(false);
            camera2.enabled = false;

            GameObject.Find("Move").transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("Look").transform.localScale = new Vector3(1, 1, 1);
            camera1.enabled = true;
            Kol.SetActive(true);
            GetComponent<BoxCollider>().enabled=false;
        }

        if(Timer >= AnimTime1)
        {
            Compt1.SetActive(true);
        }

        if(Timer>=AnimTime2)
        {
            Compt2.SetActive(true);
        }
        }
    }
}

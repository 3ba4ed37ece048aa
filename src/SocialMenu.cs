/*
 * Opens or closes a menu by flipping the Animator's IsOpen bool each time ChangeStatus is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialMenu : MonoBehaviour {
    public Animator anim;

    // Use this for initialization
    void Start() {

    }

    public void ChangeStatus() {
        if (anim.GetBool("IsOpen") == false)
            anim.SetBool("IsOpen", true);
        else
            anim.SetBool("IsOpen", false);
        }
}

/*
 * Loads the scene named by the string argument, replacing the current one.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {
    public void SceneLoad(string scene) {
        Application.LoadLevel(scene);
    }
}

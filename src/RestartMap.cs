/*
 * Reloads the currently loaded scene by its name when Restart runs.
 */
using UnityEngine;

public class RestartMap : MonoBehaviour {
    public void Restart() {
        Application.LoadLevel(Application.loadedLevelName);
    }
}

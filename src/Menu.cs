using UnityEngine;

/// <summary>
/// A menu panel that MenuManager opens and closes through the Animator beside it.
/// </summary>
public class Menu : MonoBehaviour {
}

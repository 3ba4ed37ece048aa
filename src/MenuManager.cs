using UnityEngine;

/// <summary>
/// Closes the current menu and opens the given one through their Animator's IsOpen bool.
/// </summary>
public class MenuManager : MonoBehaviour {
	public Menu CurrentMenu;

	public void showMenu(Menu menu)
	{
		if (CurrentMenu != null) {
			CurrentMenu.GetComponent<Animator> ().SetBool ("IsOpen", false);
		}
		CurrentMenu = menu;
		CurrentMenu.GetComponent<Animator> ().SetBool ("IsOpen", true);
	}
}

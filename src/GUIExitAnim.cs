/*
 * Relays the exit popup's close call to the scene's MainMenu.
 */
using UnityEngine;

public class GUIExitAnim : MonoBehaviour {

	MainMenu mainMenu;

	void Awake(){
		mainMenu = FindObjectOfType<MainMenu> ();
	}

	public void Panel_Out() //Exit PopUp
	{
		mainMenu.ExitNoEvent();
	}
}

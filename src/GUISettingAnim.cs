/*
 * Relays setting-panel close calls to MainMenu; closing the ad-remover panel fires the ad-remover
 * and then the free-coin dance event.
 */
using UnityEngine;

public class GUISettingAnim : MonoBehaviour {

	private MainMenu mainMenu;

	private void Awake()
	{
		mainMenu = FindObjectOfType<MainMenu>();
	}

	public void Panel_Out() //Setting Panel
	{
		mainMenu.SettingCancelEvent();
	}

	public void AdRemoverPanel_Out()
	{
		mainMenu.AdRemoverDanceEvent();
		mainMenu.FreeCoinDanceEvent ();
	}

}

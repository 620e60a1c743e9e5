/*
 * Relays the level popup and rate-us popup close calls to the scene's TheLevelManager, found once
 * in Awake.
 */
using UnityEngine;

public class GUILevelAnim : MonoBehaviour {

	private TheLevelManager levelMenu;

	private void Awake()
	{
		levelMenu = FindObjectOfType<TheLevelManager>();
	}

	public void Panel_Out() //Level PopUp
	{
		levelMenu.LevelCancelEvent();
	}
	public void RatePanel_Out() //Rate Us PopUp
	{
		levelMenu.RateLaterEvent();
	}
}

/*
 * Relays three upgrade-panel close calls to TheProductUpgrader and the pause-panel close call to
 * TheMainUISystem. Both are looked up in Start, so a handler called before Start finds a null
 * field.
 */
using UnityEngine;

public class GUIPanelsAnim : MonoBehaviour {

	private TheProductUpgrader productClass;
	private TheMainUISystem mainUISystem;

	void Start () 
	{
		productClass = FindObjectOfType<TheProductUpgrader>();
		mainUISystem = FindObjectOfType<TheMainUISystem>();
	}

	void Update () 
	{
	}
	void UpgradeLockPanel_OUT() 
	{
		productClass.LockPanel_Event();
	}
	void UpgradeFullPanel_OUT() 
	{
		productClass.FullPanel_Event();
	}
	void UpgradeConfirmPanel_OUT() 
	{
		productClass.ConfrimPanel_Event();
	}
	void PausePanel_OUT() 
	{
		mainUISystem.PausePanel_Event();
	}
}

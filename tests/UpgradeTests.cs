/*
 * Tests the upgrade screen shared by the burger, donut and pizza stages. One builder serves all
 * three scenes. It wires a TheUpgradeManager with tutorial panels, guides and particle prefabs. It
 * also builds one item, "01_BurgerFryer", whose TheProductUpgrader shares the manager's confirm
 * panel. The tests set the stage progress and coins in PlayerPrefs, press the item and panel
 * buttons, and check the saved item level and coins, the texts shown, the panel states and the
 * scene reached. ClipEnds stands in for a panel's closing animation event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests {

	TheUpgradeManager manager;
	TheProductUpgrader fryer;
	/// <summary>
	/// Build reads price each time a scene is built, so a test that changes it before Open gets
	/// that price on the item.
	/// </summary>
	int price = 200;

	public UpgradeTests () {
		Host.Reset ();
		// The scenes differ only in which progress key and exits the code under test uses, so the
		// same item layout works for each.
		foreach (string scene in new[] { "Upgrade", "DonutUpgrade", "PizzaUpgrade" }) {
			Host.Register (scene, Build);
		}
	}

	void Build () {
		GameObject go = Scene.Make ("UpgradeManager");
		go.tag = "UpgradeSound";
		go.AddComponent<AudioSource> ();
		manager = Scene.Wire (go.AddComponent<TheUpgradeManager> ());
		manager.confirmPanel.SetActive (false);
		manager.tutorialPanel.SetActive (false);
		manager.tutorialChef.SetActive (false);
		Scene.Make ("Caption", manager.tutorialChef).AddComponent<Text> ();
		// Each guide has an Image and Arrow and Hand children. The tutorial test expects the first
		// guide to show, then the second.
		manager.tutorialGuides = new[] { Guide (go), Guide (go) };
		manager.particleEffects = new[] { Host.Prefab (new GameObject ("Sparkles")), Host.Prefab (new GameObject ("Stars")) };

		// The item's object name is its PlayerPrefs prefix; children: image, name, price tag, full star.
		GameObject item = Scene.Make ("01_BurgerFryer");
		Scene.Make ("Image", item).AddComponent<Image> ();
		Scene.Make ("Name", item);
		GameObject tag = Scene.Make ("PriceTag", item);
		tag.AddComponent<Image> ();
		// Tests read the price text as child 0 of the price tag, which is the item's child 2.
		Scene.Make ("Price", tag).AddComponent<Text> ();
		// FullStar is child 3. It starts hidden and is expected to show once the item reaches its
		// top level.
		Scene.Make ("FullStar", item, false);
		fryer = item.AddComponent<TheProductUpgrader> ();
		// This is set before Wire, which fills only empty fields, so item and manager use one
		// confirm panel.
		fryer.confirmPanel = manager.confirmPanel;
		Scene.Wire (fryer);
		fryer.lockPanel.SetActive (false);
		fryer.fullPanel.SetActive (false);
		foreach (GameObject panel in new[] { fryer.lockPanel, fryer.fullPanel, manager.confirmPanel }) {
			// The animation component lets ClipEnds deliver each panel's closing event.
			panel.AddComponent<GUIPanelsAnim> ();
		}
		// The missing-coins message is read from this text, child 0 of needCoin.
		Scene.Make ("Need", fryer.needCoin).AddComponent<Text> ();
		fryer.productName = "Fryer";
		fryer.productPrice = price;
		fryer.unlockAtLevel = 2;
		fryer.productType = "C";
		fryer.rewardCoins = 5;
		fryer.productImages = new[] { new Sprite (), new Sprite (), new Sprite () };
	}

	GameObject Guide (GameObject parent) {
		GameObject guide = Scene.Make ("Guide", parent, false);
		guide.AddComponent<Image> ();
		Scene.Make ("Arrow", guide);
		Scene.Make ("Hand", guide);
		return guide;
	}

	void Open (string scene) {
		Host.Load (scene);
		Host.Frame ();
	}

	// The panel's closing clip ends: its event, a frame after the panel showed.
	static void ClipEnds (GameObject panel, string clipEvent) {
		// One frame passes first, as the panel must have shown for a frame before its clip ends.
		Host.Frame ();
		Host.Send (panel.GetComponent<GUIPanelsAnim> (), clipEvent);
	}

	[Fact]
	public void ItemIsLockedUntilTheMapProgressReachesItsLevel () {
		// Progress 1 is below the item's unlockAtLevel of 2, so the item shows as locked and its
		// image is hidden.
		PlayerPrefs.SetInt ("UnlockLevel", 1);
		Open ("Upgrade");
		Assert.True (fryer.lockedProduct.gameObject.activeSelf);
		Assert.False (fryer.transform.GetChild (0).gameObject.activeSelf);
		fryer.UpgradeButton ();
		Assert.True (fryer.lockPanel.activeSelf);
		Assert.Equal ("Complete Level 2 to unlock the Hidden Item", fryer.lockCaption.text);
		fryer.LockPanel_OK ();
		Assert.Equal ("UpgradeLockPanel_OUT", fryer.lockPanel.GetComponent<Animator> ().current);
		ClipEnds (fryer.lockPanel, "UpgradeLockPanel_OUT");
		Assert.False (fryer.lockPanel.activeSelf);

		// The donut screen reads its own progress key. 2 meets unlockAtLevel, and a fresh item
		// starts at level 1 with its 200 price shown.
		PlayerPrefs.SetInt ("UnlockDonutLevel", 2);
		Open ("DonutUpgrade");
		Assert.Equal (1, PlayerPrefs.GetInt ("01_BurgerFryer_Level"));
		Assert.False (fryer.lockedProduct.gameObject.activeSelf);
		Assert.Equal ("200", fryer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().text);
	}

	[Theory]
	[InlineData ("Upgrade", "UnlockLevel", 112)]
	[InlineData ("DonutUpgrade", "UnlockDonutLevel", 187)]
	[InlineData ("PizzaUpgrade", "UnlockPizzaLevel", 225)]
	public void ConfirmLevelsUpAndPaysThePriceOfEachLevel (string scene, string progressKey, float thirdLevelPrice) {
		// An odd price, so that a fraction of a coin at level 3 shows.
		price = 75;
		// Progress 5 clears the unlock level. The first upgrade costs 75, so 2000 leaves 1925. The
		// next price differs per scene, for example 112 on Upgrade, leaving 1813.
		PlayerPrefs.SetInt (progressKey, 5);
		PlayerPrefs.SetFloat ("TotalCoins", 2000);
		Open (scene);

		fryer.UpgradeButton ();
		Assert.True (manager.confirmPanel.activeSelf);
		Assert.True (fryer.upgradeButton.activeSelf);
		// The reward shown is expected to rise from 5 to 7 coins on this upgrade, and to reach 9
		// once the item is full.
		Assert.Equal ("5", fryer.coinBefore_Txt.text);
		Assert.Equal ("7", fryer.coinAfter_Txt.text);
		manager.UpgradeConfirm_Yes ();
		Assert.Equal (2, PlayerPrefs.GetInt ("01_BurgerFryer_Level"));
		Assert.Equal (1925f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.False (manager.confirmPanel.activeSelf);

		fryer.UpgradeButton ();
		Assert.Equal (thirdLevelPrice.ToString (), fryer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().text);
		manager.UpgradeConfirm_Yes ();
		Assert.Equal (3, PlayerPrefs.GetInt ("01_BurgerFryer_Level"));
		Assert.Equal (1925f - thirdLevelPrice, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.True (fryer.transform.GetChild (3).gameObject.activeSelf);

		// At level 3 the item is full, so the button opens the full panel instead of the confirm
		// panel.
		fryer.UpgradeButton ();
		Assert.True (fryer.fullPanel.activeSelf);
		Assert.Equal ("9", fryer.f_CoinTxt.text);
		fryer.FullPanel_Cancel ();
		ClipEnds (fryer.fullPanel, "UpgradeFullPanel_OUT");
		Assert.False (fryer.fullPanel.activeSelf);
	}

	[Fact]
	public void TooFewCoinsShowsWhatIsMissing () {
		PlayerPrefs.SetInt ("UnlockLevel", 5);
		// 50 coins against a price of 200 leave 150 missing, so the confirm button hides and the
		// message shows instead.
		PlayerPrefs.SetFloat ("TotalCoins", 50);
		Open ("Upgrade");
		fryer.UpgradeButton ();
		Assert.True (fryer.needCoin.activeSelf);
		Assert.False (fryer.upgradeButton.activeSelf);
		Assert.Equal ("Need 150 More Coins", fryer.needCoin.transform.GetChild (0).GetComponent<Text> ().text);
		fryer.Confirm_NO ();
		ClipEnds (manager.confirmPanel, "UpgradeConfirmPanel_OUT");
		Assert.False (manager.confirmPanel.activeSelf);
	}

	[Fact]
	public void ExactlyThePriceBuysTheOfferedUpgrade () {
		PlayerPrefs.SetInt ("UnlockLevel", 5);
		// Coins equal to the price, 200 against 200, are expected to be enough.
		PlayerPrefs.SetFloat ("TotalCoins", price);
		Open ("Upgrade");
		fryer.UpgradeButton ();
		Assert.True (fryer.upgradeButton.activeSelf);
		fryer.Confirm_YES ();
		Assert.Equal (2, PlayerPrefs.GetInt ("01_BurgerFryer_Level"));
	}

	[Fact]
	public void UpgradeTutorialStepsToItsEnd () {
		PlayerPrefs.SetInt ("UnlockLevel", 5);
		// UpgradeTut 1 starts the tutorial. After 2.1 s the first guide shows. An upgrade press
		// sets UTP to 2 and shows the second guide. Confirming sets UpgradeTut to 2, shows the
		// chef's message after 0.5 s, and hides the chef 3 s later.
		PlayerPrefs.SetInt ("UpgradeTut", 1);
		PlayerPrefs.SetFloat ("TotalCoins", 300);
		Open ("Upgrade");
		Assert.True (manager.tutorialPanel.activeSelf);
		Host.Run (2.1f);
		Assert.True (manager.tutorialGuides[0].activeSelf);

		fryer.UpgradeButton ();
		Host.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("UTP"));
		Assert.True (manager.tutorialGuides[1].activeSelf);

		manager.UpgradeConfirm_Yes ();
		Host.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("UpgradeTut"));
		Host.Run (0.5f);
		Assert.Equal (" Fantastic!\n Now continue & become \n the Master Chef! ", manager.tutorialChef.transform.GetChild (0).GetComponent<Text> ().text);
		Host.Run (3f);
		Assert.False (manager.tutorialChef.activeSelf);
	}

	[Theory]
	[InlineData ("Upgrade", "GoToLevel", "Level", -2)]
	[InlineData ("DonutUpgrade", "GoToDonutLevel", "LevelDonut", 2)]
	[InlineData ("PizzaUpgrade", "GoToPizzaLevel", "PizzaLevel", -3)]
	public void BackGoesToTheMapAndShopRemembersTheScreen (string scene, string back, string map, int sceneValue) {
		Open (scene);
		// The back handler's name differs per scene and is sent by name.
		Host.Send (manager, back);
		Host.Run (0.3f);
		Assert.Equal (map, SceneManager.GetActiveScene ().name);

		Open (scene);
		// sceneValue is zeroed first, so the assertion sees the value the button sets, -2, 2 or -3
		// per scene.
		InAppManager.sceneValue = 0;
		manager.InAppButton ();
		Host.Run (0.3f);
		Assert.Equal ("InAppShop", SceneManager.GetActiveScene ().name);
		Assert.Equal (sceneValue, InAppManager.sceneValue);

		Open (scene);
		InAppManager.sceneValue = 0;
		// The test expects GotoMap to open InAppShop and set the same sceneValue as the shop
		// button.
		fryer.GotoMap ();
		Host.Frame ();
		Assert.Equal ("InAppShop", SceneManager.GetActiveScene ().name);
		Assert.Equal (sceneValue, InAppManager.sceneValue);
	}
}

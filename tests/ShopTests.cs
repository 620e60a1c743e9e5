/*
 * Tests the boost shop and the in-app shop. Two builders register scenes with a wired
 * TheBoostManager or InAppManager, start their pop-up panels hidden, and add a TheInAppPurchaser
 * beside them. Tests drive purchases through that purchaser. Paid purchases are switched on with
 * Store.PayForTests. Results are checked in PlayerPrefs, in label text and panel visibility, and
 * in the static inappID and sceneValue fields.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

public class ShopTests {

	TheBoostManager boosts;
	InAppManager inApp;
	TheInAppPurchaser purchaser;

	public ShopTests () {
		Host.Reset ();
		// inappID is static and so outlives each test, so it is zeroed here next to Host.Reset so
		// that one test's pending pack does not leak into the next.
		InAppManager.inappID = 0;
		Host.Register ("BoostShop", () => {
			GameObject go = Scene.Make ("BoostManager");
			go.AddComponent<AudioSource> ();
			boosts = Scene.Wire (go.AddComponent<TheBoostManager> ());
			boosts.inAppPanel.SetActive (false);
			boosts.inAppStatusPanel.SetActive (false);
			purchaser = go.AddComponent<TheInAppPurchaser> ();
		});
		Host.Register ("InAppShop", () => {
			GameObject go = Scene.Make ("InAppManager");
			go.AddComponent<AudioSource> ();
			inApp = Scene.Wire (go.AddComponent<InAppManager> ());
			inApp.purchasePanel.SetActive (false);
			inApp.gemInapp.SetActive (false);
			purchaser = go.AddComponent<TheInAppPurchaser> ();
		});
	}

	void Open (string scene) {
		Host.Load (scene);
		Host.Frame ();
	}

	[Fact]
	public void TwentyFiveGemsBuyThreeOfEachBoost () {
		// 100 gems cover the four boosts at 25 each, leaving 0, and each buy is expected to add 3
		// of its boost.
		PlayerPrefs.SetInt ("TotalGems", 100);
		Open ("BoostShop");
		boosts.BuyLolipop ();
		boosts.BuyHastyCook ();
		boosts.BuyStereoMusic ();
		boosts.BuyRocknRollLights ();
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalGems"));
		foreach (string boost in new[] { "TotalLolipop", "TotalRapidCook", "TotalStereo", "TotalRockLight" }) {
			Assert.Equal (3, PlayerPrefs.GetInt (boost));
		}
		Assert.Equal ("3", boosts.currentLightning.text);
		Assert.Equal ("0", boosts.totalGems.text);
		Assert.False (boosts.inAppPanel.activeSelf);
	}

	[Fact]
	public void TooFewGemsOpenTheGemPopUpAndBuyNothing () {
		// 24 is one gem short of a 25-gem boost, so the gem pop-up opens, nothing is spent and the
		// pop-up shows the balance.
		PlayerPrefs.SetInt ("TotalGems", 24);
		Open ("BoostShop");
		boosts.BuyStereoMusic ();
		Assert.True (boosts.inAppPanel.activeSelf);
		Assert.Equal (24, PlayerPrefs.GetInt ("TotalGems"));
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalStereo"));
		Assert.Equal ("24", boosts.inappTotalGems.text);
	}

	[Fact]
	public void BoostShopBackGoesToTheMapItCameFrom () {
		// A boostSceneValue of 2 is expected to lead back to the donut map.
		TheBoostManager.boostSceneValue = 2;
		Open ("BoostShop");
		boosts.BackButton ();
		Host.Run (0.3f);
		Assert.Equal ("LevelDonut", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void UnpaidStoreCreditsNothing () {
		// Without Store.PayForTests the store does not pay, so inappID stays 0, no status panel
		// opens, and a later OK credits nothing.
		Open ("InAppShop");
		purchaser.BuyPack (3);
		purchaser.BuyRemoveAds ();
		Host.Frame ();
		Assert.Equal (0, InAppManager.inappID);
		Assert.False (inApp.purchasePanel.activeSelf);
		inApp.PurchaseOK ();
		Assert.Equal (0f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Removeads"));
	}

	[Fact]
	public void PaidPackShowsItsStatusAndOkCreditsIt () {
		// Pack 3 is expected to be the 1000-coin barrel, credited only on OK. Pack 8 is expected
		// to be the gem bundle worth 25 gems. inappID returns to 0 after each OK.
		Store.PayForTests (true);
		Open ("InAppShop");
		purchaser.BuyPack (3);
		Host.Frame ();
		Assert.True (inApp.purchasePanel.activeSelf);
		Assert.Equal ("Barrel of Coins:\n\n 1000 Coins Successfully added !!", inApp.purchaseStatus.text);
		inApp.PurchaseOK ();
		Assert.Equal (1000f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal ("1000", inApp.totalCoins.text);
		Assert.False (inApp.purchasePanel.activeSelf);

		purchaser.BuyPack (8);
		Host.Frame ();
		Assert.StartsWith ("Bundle of Gems", inApp.purchaseStatus.text);
		inApp.PurchaseOK ();
		Assert.Equal (25, PlayerPrefs.GetInt ("TotalGems"));
		Assert.Equal (0, InAppManager.inappID);
	}

	[Fact]
	public void GemPackBoughtInTheBoostShopIsCreditedAtOnce () {
		Store.PayForTests (true);
		Open ("BoostShop");
		// The gem pop-up is opened by hand, as a gem shortfall would open it. Pack 7 is expected
		// to add its 10 gems at once, without an OK, and to swap the pop-up for the status panel.
		boosts.inAppPanel.SetActive (true);
		purchaser.BuyPack (7);
		Host.Frame ();
		Assert.Equal (10, PlayerPrefs.GetInt ("TotalGems"));
		Assert.Equal ("10", boosts.totalGems.text);
		Assert.False (boosts.inAppPanel.activeSelf);
		Assert.True (boosts.inAppStatusPanel.activeSelf);
		Assert.Equal (0, InAppManager.inappID);
	}

	[Fact]
	public void RemoveAdsHidesTheMenuButtonAndStopsInterstitials () {
		Store.PayForTests (true);
		MainMenuScene.Register ();
		Host.Load ("MainMenu");
		Host.Frame ();
		// The purchaser is added to the live menu object. The second load of MainMenu then checks
		// that the stored Removeads flag hides the ad button and keeps the ad counter at 0.
		GameObject.Find ("MainMenu").AddComponent<TheInAppPurchaser> ().BuyRemoveAds ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Removeads"));

		Host.Load ("MainMenu");
		Host.Frame ();
		MainMenu menu = Scene.Find<MainMenu> ();
		Assert.False (menu.adRemover.activeSelf);
		menu.SettingPanel_Out ();
		menu.AdShow ();
		Assert.Equal (0, Advertisement.shown);
	}

	[Fact]
	public void TabsSwapAndBackGoesToTheSceneInSceneValue () {
		// sceneValue -3 is the value the pizza upgrade screen sets before opening this shop, so
		// Back is expected to lead to PizzaUpgrade.
		InAppManager.sceneValue = -3;
		Open ("InAppShop");
		inApp.GemTap ();
		Assert.True (inApp.gemInapp.activeSelf);
		Assert.False (inApp.coinInapp.activeSelf);
		inApp.BacktoCoin ();
		Assert.True (inApp.coinInapp.activeSelf);
		Assert.False (inApp.gemInapp.activeSelf);

		inApp.BackButton ();
		Host.Run (0.3f);
		Assert.Equal ("PizzaUpgrade", SceneManager.GetActiveScene ().name);
	}
}

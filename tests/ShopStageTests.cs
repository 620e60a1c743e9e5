/*
 * Tests the shop-stage screen. Each test resets the host and registers a builder for "ShopStage".
 * The builder makes a tagged object with an AudioSource and a wired TheShopStageManager, and moves
 * the loading bar under an inactive "Loading" overlay. Open loads that scene and runs one frame.
 * The tests then check which scene each button or key reaches, and when the shop locks lift.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShopStageTests {

	TheShopStageManager shop;

	public ShopStageTests () {
		Host.Reset ();
		Host.Register ("ShopStage", () => {
			GameObject go = Scene.Make ("ShopStageManager");
			go.tag = "ShopStage";
			go.AddComponent<AudioSource> ();
			shop = Scene.Wire (go.AddComponent<TheShopStageManager> ());
			// The overlay starts inactive, so the loading bar can only be active in its hierarchy
			// once the Escape handler has switched the overlay on.
			GameObject overlay = Scene.Make ("Loading", go, false);
			shop.loadingBar.transform.parent = overlay.transform;
		});
	}

	void Open () {
		Host.Load ("ShopStage");
		Host.Frame ();
	}

	[Theory]
	[InlineData ("BurgerShop", "Level")]
	[InlineData ("DonutShop", "LevelDonut")]
	[InlineData ("PizzaShop", "PizzaLevel")]
	[InlineData ("BackButton", "MainMenu")]
	public void ShopButtonsLoadTheirScene (string button, string scene) {
		Open ();
		Host.Send (shop, button);
		Host.Run (0.3f);
		Assert.Equal (scene, SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void EscapeShowsTheLoadingOverlayAndGoesBackToTheMenu () {
		Open ();
		Host.PressKey (KeyCode.Escape);
		Host.Frame ();
		Assert.True (shop.loadingBar.gameObject.activeInHierarchy);
		Host.Run (0.3f);
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void LocksLiftOnlyWhenTheStageBeforeIsDoneAndCoinsShow () {
		// With 420 coins stored, the coin label is expected to read "420" and both later shops
		// stay locked.
		PlayerPrefs.SetFloat ("TotalCoins", 420);
		Open ();
		Assert.True (shop.donutLock.activeSelf);
		Assert.True (shop.pizzaLock.activeSelf);
		Assert.Equal ("420", shop.coinsNumber.text);

		// Each Open runs the builder again, which sets shop to the new instance, so the locks are
		// read afresh from the changed PlayerPrefs.
		PlayerPrefs.SetString ("BurgerStage", "Done");
		Open ();
		Assert.False (shop.donutLock.activeSelf);
		Assert.True (shop.pizzaLock.activeSelf);

		PlayerPrefs.SetString ("DonutStage", "Done");
		Open ();
		Assert.False (shop.pizzaLock.activeSelf);
	}
}

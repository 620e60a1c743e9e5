/*
 * Drives a fresh DonutKitchen through whole rounds: frying and serving a plain donut, winning and
 * unlocking levels, burning, toppings, the juicer and its add-ons, and the donut tutorials. Each
 * test picks a level with Kitchen.Open and waits for a seated customer where one is needed. It
 * then taps station positions and runs time forward with Host. Finally it asserts on controller
 * flags, prices, HUD texts and PlayerPrefs. Tests that set ordered or tutorial prefs do so before
 * Open, because the scene build reads them.
 */
using UnityEngine;
using Xunit;

public class DonutKitchenTests {

	readonly DonutKitchen kitchen;

	/// <summary>
	/// xUnit makes a new instance for each test, and Kitchen's constructor calls Host.Reset, so
	/// each test starts from a reset host.
	/// </summary>
	public DonutKitchenTests () {
		kitchen = new DonutKitchen ();
	}

	[Fact]
	public void DonutIsFriedPutOnATrayAndServed () {
		kitchen.Open (2, customers: 1, target: 100);
		TheCustomerController customer = kitchen.Seated ();
		Kitchen.Tap (DonutKitchen.DonutAt);
		TheStoveController fryer = kitchen.fryers[0].GetComponent<TheStoveController> ();
		Assert.True (fryer.isStoveFull);
		// Kitchen.Tap already ran 0.3 seconds, so the fryer is still working 6.5 seconds after the
		// tap and done by 7.2.
		Host.Run (6.2f);
		Assert.False (fryer.isProcessed);
		Host.Run (0.7f);
		Assert.True (fryer.isProcessed);

		Kitchen.Tap (DonutKitchen.FryerAt);
		ThePlateController tray = kitchen.trays[0].GetComponent<ThePlateController> ();
		Assert.True (tray.isBunFull);
		Assert.Equal (10, tray.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (0, fryer.transform.childCount);

		Kitchen.Tap (DonutKitchen.TrayAt);
		Host.Run (0.2f);
		Assert.True (customer.isCustomerGetProduct);
		Assert.Equal ("3", kitchen.ui.coinsText.text);
	}

	[Theory]
	[InlineData (2, "")]
	[InlineData (60, "Done")]
	public void ServedLevelIsWonOpensTheNextLevelAndTheLastMarksTheStage (int level, string stage) {
		DonutKitchen.TutorialsSeen ();
		PlayerPrefs.SetInt ("UnlockDonutLevel", level);
		// Every order slot becomes a plain donut. This is set before Open because the customer's
		// dishes are filled while the scene builds.
		kitchen.ordered = kitchen.donut;
		kitchen.Open (level, mainGoal: 3, customers: 1, target: 1);
		TheCustomerController customer = kitchen.Seated ();
		// Fries up to three donuts, stopping early once the customer starts leaving.
		for (int i = 0; i < 3 && !customer.isLeaving; i++) {
			kitchen.FryDonut ();
			Kitchen.Tap (DonutKitchen.TrayAt);
		}
		// Sends the animation event by hand. The 8 seconds that follow let the customer go and the
		// won panel show.
		Host.Send (customer, "FuncAnim");
		Host.Run (8f);
		Assert.True (kitchen.ui.wonPanel.activeSelf);
		// Winning level 2 opens level 3 and leaves no stage mark. Level 60 is the lastLevel
		// DonutKitchen passes to Kitchen, so winning it also sets DonutStage to Done.
		Assert.Equal (level + 1, PlayerPrefs.GetInt ("UnlockDonutLevel"));
		Assert.Equal (stage, PlayerPrefs.GetString ("DonutStage"));
	}

	[Fact]
	public void DonutLeftTooLongBurnsAndATapBinsIt () {
		kitchen.Open (2, subGoal: 3, customers: 1, waitTime: 99);
		// Open sets the allowance to 1, so it is lowered afterwards. The waitTime of 99 keeps the
		// customer seated through the 12.5 seconds.
		TheLevelManager.subGoalAllowance = 0;
		Kitchen.Tap (DonutKitchen.DonutAt);
		Host.Run (12.5f);
		TheStoveController fryer = kitchen.fryers[0].GetComponent<TheStoveController> ();
		Assert.True (fryer.isOverburned);
		Assert.True (kitchen.ui.lostPanel.activeSelf);
		Kitchen.Tap (DonutKitchen.FryerAt);
		Host.Run (1f);
		Assert.Equal (0, fryer.transform.childCount);
		Assert.False (fryer.isStoveFull);
	}

	[Fact]
	public void GlazesAndSprinklesGoOnTheirOwnDonutsAndArePaid () {
		DonutKitchen.TutorialsSeen ();
		kitchen.Open (40, customers: 1);
		Kitchen.Tap (DonutKitchen.DonutAt);
		// The first tap filled fryer 0. FryDonut (1) taps the donut again and later fryer 1, and
		// then the tap on fryer 0 follows. The assertion expects both trays to hold a donut.
		kitchen.FryDonut (1);
		Kitchen.Tap (DonutKitchen.FryerAt);
		ThePlateController first = kitchen.trays[0].GetComponent<ThePlateController> ();
		ThePlateController second = kitchen.trays[1].GetComponent<ThePlateController> ();
		Assert.True (first.isBunFull && second.isBunFull);

		// Strawberry sprinkles need the strawberry glaze.
		Kitchen.Tap (DonutKitchen.StrawSprinkAt);
		Assert.False (first.isTopping_B_Full);
		// The chocolate glaze lands on the first tray and turns its donut into product 11. The
		// sprinkles then make it 12.
		Kitchen.Tap (DonutKitchen.ChocoBowlAt);
		Assert.Equal (11, first.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Kitchen.Tap (DonutKitchen.ChocoSprinkAt);
		Assert.Equal (12, first.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (9, first.productValue);

		// With the first tray already glazed, the strawberry glaze goes to the second tray.
		Kitchen.Tap (DonutKitchen.StrawBowlAt);
		Assert.Equal (13, second.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Kitchen.Tap (DonutKitchen.StrawSprinkAt);
		Assert.Equal (14, second.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (9, second.productValue);
	}

	/// <summary>Level 4 with the juicer at level 1 and the glasses at level 2; every order is the
	/// dish given. Gives the first customer once seated.</summary>
	TheCustomerController OpenWithTheJuicer (GameObject ordered) {
		DonutKitchen.TutorialsSeen ();
		PlayerPrefs.SetInt ("04_JuicerMachine_Level", 1);
		PlayerPrefs.SetInt ("07_Glass_Level", 2);
		kitchen.ordered = ordered;
		kitchen.Open (4, customers: 1, target: 100);
		return kitchen.Seated ();
	}

	[Fact]
	public void JuicerShakesForTheGlassLevelsTimeAndFruitAndWaferArePaidOnce () {
		TheCustomerController customer = OpenWithTheJuicer (kitchen.waferShake);
		ShakeController glass = kitchen.glasses[0].GetComponent<ShakeController> ();
		GameSoundController sound = GameObject.FindWithTag ("GameSound").GetComponent<GameSoundController> ();

		// Uses Host.Tap and a single frame, not Kitchen.Tap, so the one-shot sound is checked
		// before more time passes. It should be the second of the three clips Kitchen gives the
		// game sound.
		Host.Tap (DonutKitchen.JuicerAt);
		Host.Frame ();
		Assert.Same (sound.juicerMachine[1], GameObject.FindWithTag ("GameSound").GetComponent<AudioSource> ().lastOneShot);
		// At these levels a shake takes about 5 seconds: not full at 4.6, full by 5.1. Only glass
		// 0 fills.
		Host.Run (4.6f);
		Assert.False (glass.isShakeFull);
		Host.Run (0.5f);
		Assert.True (glass.isShakeFull);
		Assert.False (kitchen.glasses[1].GetComponent<ShakeController> ().isShakeFull);
		Assert.Equal (15, glass.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (3, glass.productValue);

		Kitchen.Tap (DonutKitchen.FruitAt);
		Assert.Equal (16, glass.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		// Each add-on raises the glass's value by 2, from 3 to 5 to 7. Serving pays the final 7
		// once, not the sum of all three.
		Assert.Equal (5, glass.productValue);
		Kitchen.Tap (DonutKitchen.WaferAt);
		Assert.Equal (17, glass.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (7, glass.productValue);

		Kitchen.Tap (DonutKitchen.GlassAt);
		Host.Run (0.5f);
		Assert.True (customer.isCustomerGetProduct);
		Assert.Equal ("7", kitchen.ui.coinsText.text);
		Assert.False (glass.isShakeFull);
	}

	[Fact]
	public void ShakeRefilledWhileTheLastFliesIsPaidApart () {
		OpenWithTheJuicer (kitchen.shake);
		JuicerMachineController juicer = GameObject.Find ("Juicer").GetComponent<JuicerMachineController> ();
		Kitchen.Tap (DonutKitchen.JuicerAt);
		Host.Run (5.1f);

		// The next shake ends while the first is on its way, and the first glass is free again.
		Kitchen.Tap (DonutKitchen.JuicerAt);
		// Runs frames until the second shake's timing reaches 0.96, then serves the first glass,
		// so the second shake finishes while the first is on its way.
		while (juicer._shakeTiming < 0.96f) {
			Host.Frame ();
		}
		Host.Tap (DonutKitchen.GlassAt);
		Host.Run (1f);
		// Only the first shake's 3 coins are paid. Glass 0 then holds the second shake at its own
		// value of 3.
		Assert.Equal ("3", kitchen.ui.coinsText.text);
		Assert.Equal (3, kitchen.glasses[0].GetComponent<ShakeController> ().productValue);
	}

	[Fact]
	public void ForcedShakeOrderGetsTheShakeScale () {
		DonutKitchen.TutorialsSeen ();
		// Clearing only ShakeDone leaves the shake tutorial to do. Level 45 then sets the first
		// customer's first order slot.
		PlayerPrefs.SetString ("DonutGameTutorial_ShakeDone", "");
		kitchen.Open (45, customers: 1);
		Host.Run (1.2f);
		TheCustomerController customer = kitchen.Customers ()[0];
		Assert.Equal (7, customer.customerOrders[0]);
		Assert.Equal (0.341275f, customer.customerFrame.transform.GetChild (0).localScale.x, 4);
	}

	[Fact]
	public void ToppingsAndShakesUnlockByLevelWithTheirTutorials () {
		// Level 3 shows no toppings and no shake station. Level 12 brings the chocolate pair only,
		// and level 45 brings everything and starts the tutorials.
		kitchen.Open (3);
		foreach (GameObject topping in new[] { kitchen.game.ingrd_HotdogBun, kitchen.game.ingrd_Hotdogs, kitchen.game.ingrd_BurgerBun, kitchen.game.ingrd_Burgers, kitchen.shakeStation }) {
			Assert.False (topping.activeSelf);
		}

		kitchen.Open (12);
		Assert.True (kitchen.game.ingrd_HotdogBun.activeSelf);
		Assert.True (kitchen.game.ingrd_Hotdogs.activeSelf);
		Assert.False (kitchen.game.ingrd_BurgerBun.activeSelf);

		kitchen.Open (45);
		foreach (GameObject topping in new[] { kitchen.game.ingrd_BurgerBun, kitchen.game.ingrd_Burgers, kitchen.shakeStation }) {
			Assert.True (topping.activeSelf);
		}
		// D_TutClick goes from 1 to 2 over the 5 seconds, while the tutorial steps up to Shake are
		// marked Done.
		Assert.Equal (1, PlayerPrefs.GetInt ("D_TutClick"));
		Host.Run (5f);
		foreach (string step in new[] { "C", "CC", "S", "SR", "Shake" }) {
			Assert.Equal ("Done", PlayerPrefs.GetString ("DonutGameTutorial_" + step));
		}
		Assert.Equal (2, PlayerPrefs.GetInt ("D_TutClick"));

		// The shake tutorial steps with the juicer, the fruit and the wafer.
		Kitchen.Tap (DonutKitchen.JuicerAt);
		// The juicer tap finishes the Shaking step and makes ShakeFruit active. The fruit and
		// wafer taps then finish their own steps, and the last step closes the tutorial panel.
		Host.Run (7.5f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("DonutGameTutorial_Shaking"));
		Assert.Equal ("Active", PlayerPrefs.GetString ("DonutGameTutorial_ShakeFruit"));
		Host.Run (3.5f);
		Kitchen.Tap (DonutKitchen.FruitAt);
		Host.Run (3.5f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("DonutGameTutorial_ShakeWaffer"));
		Kitchen.Tap (DonutKitchen.WaferAt);
		Host.Run (4.5f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("DonutGameTutorial_ShakeDone"));
		Assert.False (kitchen.game.tutPanel.activeSelf);
	}

	[Fact]
	public void FirstLevelTutorialStepsFromDonutToServedDonut () {
		PlayerPrefs.SetString ("DonutGameTutorial", "");
		kitchen.Open (1, customers: 1, target: 100);
		// By 3.6 seconds the tutorial has frozen time. Each tap on the highlighted station
		// restores timeScale 1 and moves the highlight on, and the fried donut freezes time again
		// at the fryer step.
		Host.Run (3.6f);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (2, PlayerPrefs.GetInt ("D_TutClick"));
		Kitchen.Tap (DonutKitchen.DonutAt);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (kitchen.game.tutHighlighting[1].activeSelf);
		Host.Run (7.2f);
		Assert.Equal (0f, Time.timeScale);
		Kitchen.Tap (DonutKitchen.FryerAt);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (kitchen.game.tutHighlighting[2].activeSelf);
		kitchen.Seated ();
		Kitchen.Tap (DonutKitchen.TrayAt);
		Host.Run (1.2f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("DonutGameTutorial"));
	}

	[Fact]
	public void FirstLevelTutorialRunsAgainWhenTheLevelIsRetried () {
		PlayerPrefs.SetString ("DonutGameTutorial", "");
		kitchen.Open (1, customers: 1, target: 100);
		Host.Run (3.6f);
		Kitchen.Tap (DonutKitchen.DonutAt);
		kitchen.ui.PauseButton ();
		// Retry reloads the scene mid-tutorial. DonutGameTutorial is still empty, so the same
		// pause returns and the donut tap still fills fryer 0.
		kitchen.ui.RetryButton ();
		Host.Frame ();
		Host.Run (3.6f);
		Assert.Equal (0f, Time.timeScale);
		Kitchen.Tap (DonutKitchen.DonutAt);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (kitchen.fryers[0].GetComponent<TheStoveController> ().isStoveFull);
	}
}

/*
 * Checks the behaviour every kitchen shares, through a BurgerKitchen. It covers customers arriving
 * and waiting, a burger cooked and paid for, and the level won or lost under each main goal and
 * condition. It also covers the boost chance, pause, retry and home, lollipops and the three
 * boosts. Tests open a level with Kitchen.Open, tap station positions, run time with Host, and
 * read the HUD, the controllers and PlayerPrefs. Kitchen's constructor clears the boost flags, so
 * a test that needs them sets them afterwards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class KitchenTests {

	readonly BurgerKitchen kitchen;

	public KitchenTests () {
		kitchen = new BurgerKitchen ();
	}

	[Fact]
	public void CustomersArriveOnePerDelayToFreeSeatsAndNoMoreThanTheLevelHas () {
		// Two customers arrive, with the game delay of 2 from Kitchen's build. None is there by
		// 0.8 seconds, the first is there by 1.1, there is still one at 2.6, and the second is
		// there by 3.2.
		kitchen.Open (2, customers: 2);
		Host.Run (0.8f);
		Assert.Empty (kitchen.game.currentCustomers);
		Host.Run (0.3f);
		Assert.Single (kitchen.game.currentCustomers);
		Host.Run (1.5f);
		Assert.Single (kitchen.game.currentCustomers);
		Host.Run (0.6f);
		Assert.Equal (2, kitchen.game.currentCustomers.Count);
		TheCustomerController[] two = kitchen.Customers ();
		Assert.NotEqual (two[0].mySeat, two[1].mySeat);
		// Of the three seats, two are taken and exactly one is left free.
		Assert.Single (kitchen.game.availableSeatForCustomers, free => free);

		// After 8 more seconds no third customer has come, because the level has two. Both
		// customers sit within 0.31 of their seat's x.
		Host.Run (8f);
		Assert.Equal (2, kitchen.game.currentCustomers.Count);
		Assert.False (kitchen.game.canCreateNewCustomer);
		Assert.All (kitchen.Customers (), c => Assert.True (c.isOnSeat));
		Assert.Equal (kitchen.game.seatPositions[two[0].mySeat].x, two[0].transform.position.x, 0.31f);
	}

	[Fact]
	public void WaitingCustomerTurnsSadThenAngryAndLeavesAngry () {
		// With a 10-second wait, the bar has shrunk and turned yellow at 5.5 seconds. It is red
		// and angry at 8.5, and the customer is gone from the list by 10.5.
		kitchen.Open (2, subGoal: 2, customers: 1, waitTime: 10);
		TheCustomerController customer = kitchen.Seated ();
		Renderer bar = customer.waitingBarUI.GetComponent<Renderer> ();
		float fullBar = customer.waitingBarUI.transform.localScale.y;
		Host.Run (5.5f);
		Assert.True (customer.waitingBarUI.transform.localScale.y < fullBar);
		Assert.Equal (Color.yellow, bar.material.color);
		Assert.False (customer.isLikeChanceAlive);
		Host.Run (3f);
		Assert.Equal (Color.red, bar.material.color);
		Assert.Equal ("Angry", customer.GetComponent<Animator> ().current);

		Host.Run (2f);
		Assert.Equal ("1/1", kitchen.ui.subGoalText.text);
		Assert.Empty (kitchen.game.currentCustomers);
		// By 20.5 seconds the customer object is destroyed and every seat is free again.
		Host.Run (10f);
		Assert.True (customer == null);
		Assert.All (kitchen.game.availableSeatForCustomers, free => Assert.True (free));
	}

	[Fact]
	public void PlainBurgerIsCookedServedAndPaid () {
		kitchen.Open (2, customers: 1, target: 100);
		TheCustomerController customer = kitchen.Seated ();

		Kitchen.Tap (BurgerKitchen.BunAt);
		ThePlateController plate = kitchen.plates[0].GetComponent<ThePlateController> ();
		Assert.True (plate.isBunFull);
		Assert.Equal ("Ingredient_Bun", plate.transform.GetChild (0).name);

		Kitchen.Tap (BurgerKitchen.KebabAt);
		TheStoveController stove = kitchen.stoves[0].GetComponent<TheStoveController> ();
		Assert.True (stove.isStoveFull);
		// The tap already ran 0.3 seconds, so the patty is still cooking 6.5 seconds after it and
		// done by 7.2.
		Host.Run (6.2f);
		Assert.False (stove.isProcessed);
		Host.Run (0.7f);
		Assert.True (stove.isProcessed);

		Kitchen.Tap (BurgerKitchen.StoveAt);
		Assert.True (plate.isKekabFull);
		Assert.Equal (0, stove.transform.childCount);
		// A bun with a patty is worth 8. The serve adds those 8 to the coins text, the goal text
		// and TotalCoins alike.
		Assert.Equal (8, plate.productValue);

		kitchen.Serve ();
		Assert.True (customer.isCustomerGetProduct);
		Assert.Equal ("8", kitchen.ui.coinsText.text);
		Assert.Equal ("8/100", kitchen.ui.goalText.text);
		Assert.Equal (8f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal (0, plate.transform.childCount);

		// The happy-leave clip's event walks the customer off.
		Host.Send (customer, "FuncAnim");
		Host.Run (8f);
		Assert.True (customer == null);
		Assert.All (kitchen.game.availableSeatForCustomers, free => Assert.True (free));
	}

	[Fact]
	public void LastCustomerGoneWithTheTargetMetWinsOnceAndOpensTheNextLevel () {
		PlayerPrefs.SetInt ("UnlockLevel", 2);
		kitchen.Open (3, customers: 1, target: 8);
		// Set after the constructor cleared it. The win is expected to clear it again.
		TheBoostActivator.isStereoActive = true;
		TheCustomerController customer = kitchen.Seated ();
		kitchen.MakeBurger ();
		kitchen.Serve ();
		Assert.True (kitchen.ui.targetMeet);
		Host.Send (customer, "FuncAnim");
		Host.Run (8f);
		Assert.True (kitchen.ui.wonPanel.activeSelf);
		Assert.False (kitchen.ui.lostPanel.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("UnlockLevel"));
		Assert.False (TheBoostActivator.isStereoActive);

		kitchen.ui.GameOverWon ();
		// A second call to GameOverWon leaves UnlockLevel at 3. Level 3 doesn't mark BurgerStage.
		Assert.Equal (3, PlayerPrefs.GetInt ("UnlockLevel"));
		Assert.Equal ("", PlayerPrefs.GetString ("BurgerStage"));
	}

	[Fact]
	public void WinningTheLastLevelOpensTheNextShopAndProgressNeverGoesDown () {
		PlayerPrefs.SetInt ("UnlockLevel", 30);
		kitchen.Open (30);
		kitchen.ui.GameOverWon ();
		// Winning level 30 marks BurgerStage Done. A later win of level 3 leaves UnlockLevel at
		// 30.
		Assert.Equal ("Done", PlayerPrefs.GetString ("BurgerStage"));
		kitchen.Open (3);
		kitchen.ui.GameOverWon ();
		Assert.Equal (30, PlayerPrefs.GetInt ("UnlockLevel"));
	}

	// Coins count towards the goal only on a coin level: a likes level counts a customer served
	// before it turned sad, a dishes level every dish.
	[Theory]
	[InlineData (2, 60f, "1/1")]
	[InlineData (2, 12f, "0/1")]
	[InlineData (3, 12f, "1/1")]
	public void LikesAndDishesLevelsCountTheirOwnGoalAndNotTheCoins (int mainGoal, float waitTime, string goal) {
		// A target of 1 makes the goal text read x/1, while the coins show 8 in every case.
		kitchen.Open (2, mainGoal: mainGoal, customers: 1, target: 1, waitTime: waitTime);
		kitchen.Seated ();
		kitchen.MakeBurger ();
		kitchen.Serve ();
		Assert.Equal ("8", kitchen.ui.coinsText.text);
		Assert.Equal (goal, kitchen.ui.goalText.text);
	}

	[Fact]
	public void TrashedPlatePastTheAllowanceLosesTheLevel () {
		kitchen.Open (2, subGoal: 1, customers: 1);
		TheLevelManager.subGoalAllowance = 0;
		Kitchen.Tap (BurgerKitchen.BunAt);
		// The first plate tap is followed by only one frame. The second tap therefore lands within
		// the double-tap window and bins the bun.
		Host.Tap (BurgerKitchen.PlateAt);
		Host.Frame ();
		Kitchen.Tap (BurgerKitchen.PlateAt);
		Host.Run (1f);
		Assert.Equal (0, kitchen.plates[0].transform.childCount);
		Assert.False (kitchen.plates[0].GetComponent<ThePlateController> ().isBunFull);
		Assert.True (kitchen.ui.lostPanel.activeSelf);
	}

	[Fact]
	public void BurntPattyPastTheAllowanceLosesTheLevelAndATapBinsIt () {
		kitchen.Open (2, subGoal: 3, customers: 1, waitTime: 99);
		TheLevelManager.subGoalAllowance = 0;
		Kitchen.Tap (BurgerKitchen.KebabAt);
		// At 11.5 seconds after the tap the level isn't lost yet. By 12.5 the patty has burnt and,
		// with the allowance at 0, the level is lost.
		Host.Run (11.2f);
		Assert.False (kitchen.ui.lostPanel.activeSelf);
		Host.Run (1f);
		TheStoveController stove = kitchen.stoves[0].GetComponent<TheStoveController> ();
		Assert.True (stove.isOverburned);
		Assert.True (kitchen.ui.lostPanel.activeSelf);

		Kitchen.Tap (BurgerKitchen.StoveAt);
		Host.Run (1f);
		Assert.Equal (0, stove.transform.childCount);
		Assert.False (stove.isStoveFull);
	}

	[Fact]
	public void ConditionOneShortOfTheTargetIsLostWhenTheLastCustomerHasGone () {
		kitchen.Open (2, customers: 1, waitTime: 3);
		kitchen.Seated ();
		// The unserved customer leaves, but the level is only lost once the customer has gone, by
		// 11.5 seconds. Condition 1 shows no boost chance.
		Host.Run (3.5f);
		Assert.False (kitchen.ui.lostPanel.activeSelf);
		Host.Run (8f);
		Assert.True (kitchen.ui.lostPanel.activeSelf);
		Assert.False (kitchen.ui.boostChancePanel.activeSelf);
		Assert.False (kitchen.ui.wonPanel.activeSelf);
	}

	[Fact]
	public void ConditionTwoShortOfTheTargetOffersTheBoostChance () {
		kitchen.Open (2, condition: 2, customers: 1, waitTime: 3);
		kitchen.Seated ();
		Host.Run (12f);
		Assert.True (kitchen.ui.boostChancePanel.activeSelf);
		Assert.False (kitchen.ui.lostPanel.activeSelf);

		PlayerPrefs.SetInt ("TotalGems", 7);
		kitchen.ui.BoostChanceYes ();
		// Taking the chance costs 5 gems, taking the count from 7 to 2. It sets the customers text
		// to 3, and the first of those customers arrives within a second.
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalGems"));
		Assert.False (kitchen.ui.boostChancePanel.activeSelf);
		Assert.Equal ("3", kitchen.ui.customersText.text);
		Host.Run (1f);
		Assert.Single (kitchen.game.currentCustomers);
		Host.Run (30f);
		Assert.Equal ("0", kitchen.ui.customersText.text);
		Assert.True (kitchen.ui.boostChancePanel.activeSelf);

		// The chance is offered again once those customers have gone. A second yes loses the level
		// without taking gems.
		kitchen.ui.BoostChanceYes ();
		Assert.True (kitchen.ui.lostPanel.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalGems"));
	}

	[Fact]
	public void DecliningTheBoostChanceLosesTheLevel () {
		kitchen.Open (2, condition: 2, customers: 1, waitTime: 3);
		kitchen.Seated ();
		Host.Run (12f);
		kitchen.ui.BoostChanceNo ();
		Assert.True (kitchen.ui.lostPanel.activeSelf);
		Assert.False (kitchen.ui.boostChancePanel.activeSelf);
	}

	[Fact]
	public void PauseHoldsTapsAndTimeUntilTheResumeClipEnds () {
		kitchen.Open (2, customers: 1);
		// Gives the pause panel the GUIPanelsAnim that receives its closing clip's event, and runs
		// a frame before pausing.
		kitchen.ui.pausePanel.AddComponent<GUIPanelsAnim> ();
		Host.Frame ();
		kitchen.ui.PauseButton ();
		Assert.True (TheMainUISystem.isPause);
		Assert.True (kitchen.ui.pausePanel.activeSelf);
		// While paused, 3 seconds bring no customer, and a tap on the bun puts nothing on the
		// plate.
		Host.Run (3f);
		Assert.Empty (kitchen.game.currentCustomers);
		Host.Tap (BurgerKitchen.BunAt);
		Host.Frame ();
		Assert.Equal (0, kitchen.plates[0].transform.childCount);

		kitchen.ui.ResumeButton ();
		Assert.Equal ("PausePanel_OUT", kitchen.ui.pausePanel.GetComponent<Animator> ().current);
		// Resume only plays the closing clip, and the game stays paused. Sending the
		// PausePanel_OUT event is what hides the panel and restores timeScale 1.
		Assert.True (TheMainUISystem.isPause);
		Host.Send (kitchen.ui.pausePanel.GetComponent<GUIPanelsAnim> (), "PausePanel_OUT");
		Assert.False (TheMainUISystem.isPause);
		Assert.False (kitchen.ui.pausePanel.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Host.Run (1f);
		Assert.Single (kitchen.game.currentCustomers);
		Kitchen.Tap (BurgerKitchen.BunAt);
		Assert.Equal (1, kitchen.plates[0].transform.childCount);
	}

	[Fact]
	public void RetryReloadsTheKitchenAndHomeLoadsTheMap () {
		kitchen.Open (2);
		kitchen.ui.PauseButton ();
		kitchen.ui.RetryButton ();
		Host.Frame ();
		Assert.Equal ("BurgerGame", SceneManager.GetActiveScene ().name);
		Assert.False (TheMainUISystem.isPause);
		Assert.Equal (1f, Time.timeScale);
		kitchen.ui.HomeButton ();
		Host.Frame ();
		Assert.Equal ("Level", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void LollipopRefillsEverySeatedCustomersPatience () {
		PlayerPrefs.SetInt ("TotalLolipop", 2);
		kitchen.Open (2, customers: 1, waitTime: 20);
		TheCustomerController customer = kitchen.Seated ();
		Host.Run (5f);
		Assert.True (customer.currentcustomerWaitingTime < 16f);
		// Selects the lollipop button before LoliPop. The label read afterwards is the Label under
		// Icon that Kitchen's build makes.
		Host.Select (kitchen.lollipopButton);
		kitchen.game.LoliPop ();
		// The customer's wait was under 16 after 5 of its 20 seconds and is now back above 19. The
		// lollipop count drops from 2 to 1.
		Assert.True (customer.currentcustomerWaitingTime > 19f);
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalLolipop"));
		Assert.Equal ("1", kitchen.lollipopButton.transform.GetChild (0).GetChild (0).GetComponent<UnityEngine.UI.Text> ().text);
	}

	[Fact]
	public void RapidCookStereoAndRockLightActWhileActive () {
		TheBoostActivator.isRapidActive = true;
		TheBoostActivator.isStereoActive = true;
		TheBoostActivator.isRockLightActive = true;
		kitchen.Open (2, customers: 1, waitTime: 30, target: 100);
		// Set before Open, after the constructor cleared them. With rapid cooking on, KebabTime
		// reads 0.
		Assert.Equal (0f, PlayerPrefs.GetFloat ("KebabTime"));
		TheCustomerController customer = kitchen.Seated ();
		// With the boosts on, a 30-second wait starts above 39.
		Assert.True (customer.currentcustomerWaitingTime > 39f);

		kitchen.MakeBurger ();
		kitchen.Serve ();
		// The plain burger pays 9 instead of 8. The tip display, child 2 of the customer, shows
		// +1.
		Assert.Equal ("9", kitchen.ui.coinsText.text);
		Assert.Equal ("+1", customer.transform.GetChild (2).GetChild (0).GetComponent<TextMesh> ().text);
	}
}

/*
 * xUnit tests of the burger level's stations, run through BurgerKitchen. Each test opens a level,
 * taps station points and advances time with Host.Run, then checks plate, stove, glass, customer
 * and PlayerPrefs state. xUnit builds a new class instance, and so a new kitchen, for every test.
 * The constructor also marks the four station tutorial keys done so they stay out of the way;
 * StationsUnlockByLevelWithTheirTutorials clears them again to watch them run.
 */
using UnityEngine;
using Xunit;

public class BurgerStationTests {

	readonly BurgerKitchen kitchen;

	public BurgerStationTests () {
		kitchen = new BurgerKitchen ();
		foreach (string unlock in new[] { "GameTutorial_HD", "GameTutorial_K", "GameTutorial_T", "GameTutorial_C" }) {
			PlayerPrefs.SetString (unlock, "Done");
		}
	}

	[Fact]
	public void HotDogWithKetchupIsCookedAndServed () {
		// Ketchup, unlocked earlier, on a replayed level whose customers order one dish.
		PlayerPrefs.SetInt ("05_Ketchup_Level", 1);
		// Set before Open so the customer seated by Open orders the ketchup hot dog.
		kitchen.ordered = kitchen.ketchupHotDog;
		kitchen.Open (4, customers: 1, target: 100);
		TheCustomerController customer = kitchen.Seated ();

		Kitchen.Tap (BurgerKitchen.LongBunAt);
		ThePlateController plate = kitchen.hotDogPlates[0].GetComponent<ThePlateController> ();
		Assert.True (plate.isBunFull);
		Kitchen.Tap (BurgerKitchen.SausageAt);
		TheStoveController stove = kitchen.sausageStoves[0].GetComponent<TheStoveController> ();
		Assert.True (stove.isStoveFull);
		// The two runs bracket the end of cooking: not done at HotDogTime − 0.6 s, done by
		// HotDogTime − 0.1 s.
		Host.Run (PlayerPrefs.GetFloat ("HotDogTime") - 0.6f);
		Assert.False (stove.isProcessed);
		Host.Run (0.5f);
		Assert.True (stove.isProcessed);
		Kitchen.Tap (BurgerKitchen.SausageStoveAt);
		Assert.True (plate.isKekabFull);

		Kitchen.Tap (BurgerKitchen.KetchupAt);
		Assert.True (plate.isTopping_A_Full);
		// Ketchup swaps the plate's product for id 6, the ketchup hot dog made in BurgerKitchen,
		// worth 11.
		Assert.Equal (6, plate.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (11, plate.productValue);

		Kitchen.Tap (BurgerKitchen.HotDogPlateAt);
		Host.Run (0.2f);
		Assert.True (customer.isCustomerGetProduct);
		// Serving pays the plate's value, so the coin text reads 11.
		Assert.Equal ("11", kitchen.ui.coinsText.text);
	}

	/// <summary>
	/// Ids 7, 8 and 9 are the tomato, cheese and two-topping burgers. Order does not matter, and a
	/// repeated topping changes nothing: Tomato, Tomato stays 7 worth 11, and Cheese, Tomato,
	/// Tomato stays 9 worth 14.
	/// </summary>
	[Theory]
	[InlineData (new[] { "Tomato" }, 7, 11)]
	[InlineData (new[] { "Cheese" }, 8, 11)]
	[InlineData (new[] { "Cheese", "Tomato" }, 9, 14)]
	[InlineData (new[] { "Tomato", "Cheese" }, 9, 14)]
	[InlineData (new[] { "Tomato", "Tomato" }, 7, 11)]
	[InlineData (new[] { "Cheese", "Tomato", "Tomato" }, 9, 14)]
	public void ToppingsOnABurgerWithItsPattyChangeItAndArePaid (string[] toppings, int id, int value) {
		kitchen.Open (23, customers: 1);
		kitchen.MakeBurger ();
		ThePlateController plate = kitchen.plates[0].GetComponent<ThePlateController> ();
		foreach (string topping in toppings) {
			Kitchen.Tap (topping == "Tomato" ? BurgerKitchen.TomatoAt : BurgerKitchen.CheeseAt);
		}
		Assert.Equal (id, plate.transform.GetChild (0).GetComponent<TheProductController> ().productID);
		Assert.Equal (value, plate.productValue);
	}

	[Fact]
	public void ToppingNeedsThePatty () {
		kitchen.Open (23, customers: 1);
		Kitchen.Tap (BurgerKitchen.BunAt);
		Kitchen.Tap (BurgerKitchen.TomatoAt);
		ThePlateController plate = kitchen.plates[0].GetComponent<ThePlateController> ();
		Assert.False (plate.isTopping_A_Full);
		// The tomato is refused, and the plate still holds the plain burger, id 0.
		Assert.Equal (0, plate.transform.GetChild (0).GetComponent<TheProductController> ().productID);
	}

	[Fact]
	public void ColaFillsAfterColaTimeAndGoesToTheCustomerWhoOrderedIt () {
		kitchen.ordered = kitchen.cola;
		kitchen.Open (2, customers: 1, target: 100);
		TheDrinkController glass = kitchen.glasses[0].GetComponent<TheDrinkController> ();
		TheCustomerController customer = kitchen.Seated ();
		// Four seconds fill the first glass, and on this level the second glass stays inactive.
		Host.Run (4f);
		Assert.True (glass.coffeeReady);
		Assert.False (kitchen.glasses[1].activeSelf);

		Kitchen.Tap (BurgerKitchen.ColaAt);
		// The machine took the first ready glass's drink. After 0.5 s the customer has it and the
		// coin text reads 5, and the glass stays empty until ColaTime has run.
		Assert.False (glass.coffeeReady);
		Host.Run (0.5f);
		Assert.True (customer.isCustomerGetProduct);
		Assert.Equal ("5", kitchen.ui.coinsText.text);
		Assert.Equal (0, glass.transform.childCount);
		Host.Run (PlayerPrefs.GetFloat ("ColaTime"));
		Assert.True (glass.coffeeReady);
	}

	[Fact]
	public void StationsUnlockByLevelWithTheirTutorials () {
		foreach (string unlock in new[] { "GameTutorial_HD", "GameTutorial_K", "GameTutorial_T", "GameTutorial_C" }) {
			// Clears the keys the constructor set, so each station's tutorial runs when its level
			// opens.
			PlayerPrefs.SetString (unlock, "");
		}
		kitchen.Open (3);
		Assert.False (kitchen.game.ingrd_HotdogBun.activeSelf);
		Assert.False (kitchen.hotDogPlates[0].activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("03_HotDogBun_Level"));

		kitchen.Open (11);
		Assert.True (kitchen.game.ingrd_HotdogBun.activeSelf);
		Assert.True (kitchen.game.ingrd_Ketchup.activeSelf);
		Assert.False (kitchen.game.ingrd_Tomato.activeSelf);
		Assert.Equal ("Active", PlayerPrefs.GetString ("GameTutorial_K"));
		// Times count from Open. The panel is up by 1.8 s. By 4.8 s highlight 5 shows and both
		// tutorials are done. By 7.8 s TutClick is 7 and the panel is gone.
		Host.Run (1.8f);
		Assert.True (kitchen.game.tutPanel.activeSelf);
		Host.Run (3f);
		Assert.True (kitchen.game.tutHighlighting[5].transform.GetChild (0).gameObject.activeSelf);
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial_K"));
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial_HD"));
		Host.Run (3f);
		Assert.Equal (7, PlayerPrefs.GetInt ("TutClick"));
		Assert.False (kitchen.game.tutPanel.activeSelf);

		kitchen.Open (23);
		Assert.True (kitchen.game.ingrd_Tomato.activeSelf);
		Assert.True (kitchen.game.ingrd_Cheese.activeSelf);
		Host.Run (8f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial_T"));
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial_C"));
	}

	[Fact]
	public void FirstLevelTutorialStepsThroughEachStation () {
		// Clears the first-level tutorial key the kitchen marks done; ordered is null, so the test
		// forces no burger order.
		PlayerPrefs.SetString ("GameTutorial", "");
		kitchen.ordered = null;
		kitchen.Open (1, customers: 2, target: 100);
		Host.Run (4.1f);
		// Each tutorial step pauses the game with timeScale 0 until its station is tapped, and
		// TutClick counts the steps: here it is 2 after 4.1 s.
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (2, PlayerPrefs.GetInt ("TutClick"));
		Assert.True (kitchen.game.tutHighlighting[0].activeSelf);

		// The patty is held back until the bun is on its plate.
		Kitchen.Tap (BurgerKitchen.KebabAt);
		Assert.False (kitchen.stoves[0].GetComponent<TheStoveController> ().isStoveFull);
		Kitchen.Tap (BurgerKitchen.BunAt);
		Assert.Equal (1f, Time.timeScale);
		Host.Run (1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("TutClick"));
		Assert.Equal (0f, Time.timeScale);

		Kitchen.Tap (BurgerKitchen.KebabAt);
		Assert.True (kitchen.stoves[0].GetComponent<TheStoveController> ().isStoveFull);
		Host.Run (7.2f);
		Assert.Equal (4, PlayerPrefs.GetInt ("TutClick"));
		Assert.Equal (0f, Time.timeScale);

		Kitchen.Tap (BurgerKitchen.StoveAt);
		Assert.Equal (5, PlayerPrefs.GetInt ("TutClick"));
		Assert.Equal (1f, Time.timeScale);
		kitchen.Seated ();
		Host.Run (4f);
		kitchen.Serve ();
		Host.Run (0.7f);
		Assert.Equal (6, PlayerPrefs.GetInt ("TutClick"));
		Assert.Equal ("Done", PlayerPrefs.GetString ("CokeTutorial"));

		// The second customer ordered the cola.
		Host.Run (4f);
		Kitchen.Tap (BurgerKitchen.ColaAt);
		Host.Run (11f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial"));
		Assert.Equal (7, PlayerPrefs.GetInt ("TutClick"));
		Assert.False (kitchen.game.tutPanel.activeSelf);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void BurnHintShowsOnceAndTheBinOrGameTutOffHidesIt () {
		kitchen.Open (2, customers: 1, waitTime: 99);
		Kitchen.Tap (BurgerKitchen.KebabAt);
		// Left on the stove for 12.2 s, the patty burns and the burn hint shows with TutClick at
		// 1. Tapping the stove then hides the hint and marks it done.
		Host.Run (12.2f);
		Assert.True (kitchen.game.tutPanel.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("TutClick"));
		Kitchen.Tap (BurgerKitchen.StoveAt);
		Assert.False (kitchen.game.tutPanel.activeSelf);
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial2"));
		Assert.Equal (7, PlayerPrefs.GetInt ("TutClick"));

		// Showing the panel again by hand checks that GameTutOff alone also hides it.
		kitchen.game.tutPanel.SetActive (true);
		kitchen.game.GameTutOff ();
		Assert.False (kitchen.game.tutPanel.activeSelf);
	}
}

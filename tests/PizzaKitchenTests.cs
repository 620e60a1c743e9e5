/*
 * Plays PizzaGame levels through a fresh PizzaKitchen for each test. The kitchen marks the level
 * tutorial as done unless a test clears it. Tests open a level with the kitchen's Open helper, tap
 * the station positions PizzaKitchen exposes and advance time with Host.Run. They then read the
 * product ID of the pizza on the pan, oven and drink slot state, customer flags, the coin and
 * sub-goal texts, and tutorial and unlock keys in PlayerPrefs. Order slots hold the plain pizza
 * unless ordered is set before Open, so drink tests set it first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PizzaKitchenTests {

	readonly PizzaKitchen kitchen;

	public PizzaKitchenTests () {
		kitchen = new PizzaKitchen ();
	}

	/// <summary>
	/// The pan's child 0 is the pizza being built; its productID changes as each ingredient goes
	/// on.
	/// </summary>
	int PizzaOnPan () {
		return kitchen.pan.transform.GetChild (0).GetComponent<TheProductController> ().productID;
	}

	[Fact]
	public void SauceThenCheeseOnTheDough () {
		kitchen.Open (2, customers: 1);
		// Cheese before sauce is refused; sauce gives 20 and then cheese 21, and the value is 6,
		// that is 3 for each of the two ingredients.
		Kitchen.Tap (PizzaKitchen.CheeseAt);
		Assert.False (kitchen.pan.GetComponent<ThePanController> ().isCheeseFull);
		Kitchen.Tap (PizzaKitchen.SauceAt);
		Assert.Equal (20, PizzaOnPan ());
		Kitchen.Tap (PizzaKitchen.CheeseAt);
		Assert.Equal (21, PizzaOnPan ());
		Assert.Equal (6, kitchen.pan.GetComponent<ThePanController> ().productValue);
	}

	public static IEnumerable<object[]> Toppings () {
		string[] mains = { "Chicken", "PSausage", "Prowns", "Meat" };
		// The IDs of each main topping's first pizza, matching the products PizzaKitchen creates.
		int[] bases = { 22, 46, 38, 30 };
		// Each extra adds its own number; pairs and the three together are numbered after them.
		var extras = new Dictionary<string, int> {
			{ "", 0 }, { "V", 1 }, { "O", 2 }, { "M", 3 }, { "VO", 4 }, { "VM", 5 }, { "OM", 6 }, { "VOM", 7 } };
		var names = new Dictionary<char, string> { { 'V', "Veges" }, { 'O', "Olives" }, { 'M', "Mushrooms" } };
		// Reversed orders are included to show that the order of the extras does not matter. The
		// letters are sorted into VOM order, so "MOV" and "OMV" both map to "VOM" and add 7. For
		// example, Meat with OM or MO gives 30 + 6 = 36.
		foreach (string order in new[] { "", "V", "O", "M", "VO", "OV", "VM", "MV", "OM", "MO", "VOM", "MOV", "OMV" }) {
			string set = new string (order.OrderBy (c => "VOM".IndexOf (c)).ToArray ());
			for (int i = 0; i < 4; i++) {
				// Thirteen extra orders for each of the four mains give 52 cases of topping names
				// and the expected ID.
				yield return new object[] { new[] { mains[i] }.Concat (order.Select (c => names[c])).ToArray (), bases[i] + extras[set] };
			}
		}
	}

	[Theory]
	[MemberData (nameof (Toppings))]
	public void MainToppingAndExtrasGiveTheirPizza (string[] toppings, int id) {
		// Level 45 is used so that every topping is active.
		kitchen.Open (45, customers: 1);
		kitchen.Top (toppings);
		Assert.Equal (id, PizzaOnPan ());
		// Each ingredient, including sauce and cheese, is worth 3. Chicken with all three extras
		// has 5 ingredients, so the value is 15.
		Assert.Equal (3 * (toppings.Length + 2), kitchen.pan.GetComponent<ThePanController> ().productValue);
	}

	[Fact]
	public void PizzaBakesInAFreeOvenAndGoesToTheCustomerWhoOrderedIt () {
		kitchen.Open (2, customers: 1, target: 100);
		TheCustomerController customer = kitchen.Seated ();
		kitchen.Top ();
		// At level 2 oven 0 is inactive, so the pizza goes to oven 1 beside its Door child, and
		// the pan gets a new dough clone.
		Kitchen.Tap (PizzaKitchen.PanAt);
		TheStoveController oven = kitchen.ovens[1].GetComponent<TheStoveController> ();
		Assert.False (kitchen.ovens[0].activeSelf);
		Assert.True (oven.isStoveFull);
		Assert.Equal (2, oven.transform.childCount);
		Assert.Equal ("PizPro_00_Dough(Clone)", kitchen.pan.transform.GetChild (0).name);
		// Baking ends between 6.2 and 7 seconds after the pizza goes in.
		Host.Run (6.2f);
		Assert.False (oven.isProcessed);
		Host.Run (0.8f);
		Assert.True (oven.isProcessed);

		// Tapping a baked oven serves the waiting customer and empties the oven back to its Door.
		// The plain pizza pays 6 coins, against 3 for the drink.
		Kitchen.Tap (kitchen.ovens[1].transform.position);
		Host.Run (0.5f);
		Assert.True (customer.isCustomerGetProduct);
		Assert.Equal ("6", kitchen.ui.coinsText.text);
		Assert.Equal (1, oven.transform.childCount);
		Assert.False (oven.isStoveFull);
	}

	[Fact]
	public void ServedLevelIsWonAndOpensTheNextLevel () {
		PlayerPrefs.SetInt ("UnlockPizzaLevel", 2);
		kitchen.Open (2, customers: 1, target: 6);
		TheCustomerController customer = kitchen.Seated ();
		kitchen.Top ();
		Kitchen.Tap (PizzaKitchen.PanAt);
		Host.Run (7f);
		Kitchen.Tap (kitchen.ovens[1].transform.position);
		Host.Run (0.5f);
		// Once the served customer gets FuncAnim and 8 more seconds pass, the won panel shows and
		// the unlock key moves from 2 to 3.
		Host.Send (customer, "FuncAnim");
		Host.Run (8f);
		Assert.True (kitchen.ui.wonPanel.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("UnlockPizzaLevel"));
	}

	[Fact]
	public void PizzaLeftInTheOvenBurnsAndATapBinsIt () {
		kitchen.Open (2, subGoal: 3, customers: 1, waitTime: 99);
		kitchen.Top ();
		Kitchen.Tap (PizzaKitchen.PanAt);
		// A pizza left 12.5 s burns and counts 1/1 toward the burn sub-goal; tapping it bins it
		// and frees the oven.
		Host.Run (12.5f);
		TheStoveController oven = kitchen.ovens[1].GetComponent<TheStoveController> ();
		Assert.True (oven.isOverburned);
		Assert.Equal ("1/1", kitchen.ui.subGoalText.text);
		Kitchen.Tap (kitchen.ovens[1].transform.position);
		Host.Run (1f);
		Assert.Equal (1, oven.transform.childCount);
		Assert.False (oven.isStoveFull);
	}

	[Fact]
	public void DoubleTapBinsThePanAndLaysNewDough () {
		kitchen.Open (2, subGoal: 1, customers: 1);
		kitchen.Top ();
		// Two taps one frame apart count as a double tap. The pan's pizza is binned and counted
		// for the sub-goal, fresh dough (ID 21) is laid, the sauce flag resets and no oven is left
		// holding it.
		Host.Tap (PizzaKitchen.PanAt);
		Host.Frame ();
		Kitchen.Tap (PizzaKitchen.PanAt);
		Host.Run (1f);
		ThePanController pan = kitchen.pan.GetComponent<ThePanController> ();
		Assert.Equal (1, pan.transform.childCount);
		Assert.Equal (21, PizzaOnPan ());
		Assert.False (pan.isSauceFull);
		Assert.Equal ("1/1", kitchen.ui.subGoalText.text);
		Assert.True (kitchen.ovens.All (o => !o.activeSelf || !o.GetComponent<TheStoveController> ().isStoveFull));
	}

	[Fact]
	public void SoftDrinkFillsAfterItsTimeAndIsServed () {
		kitchen.ordered = kitchen.cola;
		kitchen.Open (2, customers: 1, target: 100);
		TheCustomerController customer = kitchen.Seated ();
		DrinkReadyController slot = GameObject.Find ("ReadyDrink_0").GetComponent<DrinkReadyController> ();
		// At level 2 the dispenser fills slot 0 between 6.4 and 7 seconds, with product 54.
		Kitchen.Tap (PizzaKitchen.DispenserAt);
		Host.Run (6.4f);
		Assert.Equal (0, slot.transform.childCount);
		Host.Run (0.6f);
		Assert.Equal (1, slot.transform.childCount);
		Assert.Equal (54, slot.productID);

		Kitchen.Tap (PizzaKitchen.ReadyDrinkAt);
		Host.Run (0.5f);
		Assert.True (customer.isCustomerGetProduct);
		Assert.Equal ("3", kitchen.ui.coinsText.text);
		Assert.Equal (0, slot.transform.childCount);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void DrinkOrPizzaTappedAgainInFlightGoesToOneCustomer (bool drink) {
		if (drink) {
			kitchen.ordered = kitchen.cola;
		}
		kitchen.Open (2, customers: 2, target: 100);
		if (drink) {
			Kitchen.Tap (PizzaKitchen.DispenserAt);
		} else {
			kitchen.Top ();
			Kitchen.Tap (PizzaKitchen.PanAt);
		}
		Host.Run (7f);
		// Both customers must be seated before the taps, so either one could take the item.
		Assert.Equal (2, kitchen.Customers ().Count (c => c.isOnSeat));

		Vector3 at = drink ? PizzaKitchen.ReadyDrinkAt : kitchen.ovens[1].transform.position;
		// A second tap while the first item is in flight must not serve twice: one customer is
		// left unserved and the coins count once.
		Host.Tap (at);
		Host.Frame ();
		Host.Tap (at);
		Host.Run (1f);
		Assert.False (Assert.Single (kitchen.Customers ()).isCustomerGetProduct);
		Assert.Equal (drink ? "3" : "6", kitchen.ui.coinsText.text);
	}

	[Fact]
	public void DispenserTappedTooEarlyInTheTutorialIsNotLeftBusy () {
		PlayerPrefs.SetString ("PizzaGameTutorial", "");
		kitchen.Open (2, customers: 1);
		// With P_TutClick at 1 the tap is refused and the dispenser is not left busy; at 2 it
		// dispenses and fills the slot within 7.2 s.
		PlayerPrefs.SetInt ("P_TutClick", 1);
		Kitchen.Tap (PizzaKitchen.DispenserAt);
		TheSoftDrinkController dispenser = GameObject.Find ("Dispenser_0").GetComponent<TheSoftDrinkController> ();
		Assert.False (dispenser.dispensering);

		PlayerPrefs.SetInt ("P_TutClick", 2);
		Kitchen.Tap (PizzaKitchen.DispenserAt);
		Assert.True (dispenser.dispensering);
		Host.Run (7.2f);
		Assert.Equal (1, GameObject.Find ("ReadyDrink_0").transform.childCount);
	}

	[Fact]
	public void OrderSlotsFollowTheLevelAndSausageLevelOneOffersSausagePizzas () {
		kitchen.Open (3, customers: 3);
		Host.Run (12f);
		// At level 3 orders use only slot 0, the plain pizza, or slot 33, the drink.
		Assert.All (kitchen.Customers (), c => Assert.All (c.customerOrders, slot => Assert.Contains (slot, new[] { 0, 33 })));

		kitchen.Open (45, customers: 1);
		Host.Run (1.2f);
		TheCustomerController customer = kitchen.Customers ()[0];
		// At level 45 the sausage topping is at level 1, which puts chicken in slot 1, sausage in
		// slots 10 to 16 and the drink in slot 33.
		Assert.Equal (1, PlayerPrefs.GetInt ("04_PSausage_Level"));
		Assert.Same (kitchen.chicken, customer.availableProducts[1]);
		for (int slot = 10; slot <= 16; slot++) {
			Assert.Same (kitchen.sausage, customer.availableProducts[slot]);
		}
		Assert.Same (kitchen.cola, customer.availableProducts[33]);
	}

	[Fact]
	public void ToppingsUnlockByLevelWithTheirTutorials () {
		// The first main topping appears from level 6, where the second is still hidden; its
		// tutorial finishes within 3.6 s and leaves P_TutClick at 2.
		kitchen.Open (5);
		Assert.False (kitchen.game.ingrd_HotdogBun.activeSelf);

		kitchen.Open (6);
		Assert.True (kitchen.game.ingrd_HotdogBun.activeSelf);
		Assert.False (kitchen.game.ingrd_Hotdogs.activeSelf);
		Host.Run (3.6f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial_Chick"));
		Assert.Equal (2, PlayerPrefs.GetInt ("P_TutClick"));

		// By level 39 the other six toppings are active; after 4.1 s the Veg tutorial is Done and
		// the Meat tutorial is marked Active.
		kitchen.Open (39);
		foreach (GameObject topping in new[] { kitchen.game.ingrd_Hotdogs, kitchen.game.ingrd_BurgerBun, kitchen.game.ingrd_Burgers, kitchen.game.ingrd_Tomato, kitchen.game.ingrd_Ketchup, kitchen.game.ingrd_Cheese }) {
			Assert.True (topping.activeSelf);
		}
		Host.Run (4.1f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("GameTutorial_Veg"));
		Assert.Equal ("Active", PlayerPrefs.GetString ("GameTutorial_Meat"));
	}

	[Fact]
	public void FirstLevelTutorialStepsFromSauceToTheOven () {
		// With the tutorial cleared, time stops at 0 while it waits for each tap: sauce, cheese,
		// then the pan, which fills oven 1. It is Done 3.5 s later, and after 8.1 s more the panel
		// closes and time runs at 1 again.
		PlayerPrefs.SetString ("PizzaGameTutorial", "");
		PlayerPrefs.SetInt ("P_TutClicki", 0);
		kitchen.Open (1, customers: 1);
		Host.Run (3.6f);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (2, PlayerPrefs.GetInt ("P_TutClick"));

		Kitchen.Tap (PizzaKitchen.SauceAt);
		Host.Run (1f);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (kitchen.game.tutHighlighting[1].activeSelf);
		Kitchen.Tap (PizzaKitchen.CheeseAt);
		Host.Run (1f);
		Assert.Equal (2, PlayerPrefs.GetInt ("P_TutClicki"));
		Kitchen.Tap (PizzaKitchen.PanAt);
		Assert.True (kitchen.ovens[1].GetComponent<TheStoveController> ().isStoveFull);
		Host.Run (3.5f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("PizzaGameTutorial"));
		Host.Run (8.1f);
		Assert.False (kitchen.game.tutPanel.activeSelf);
		Assert.Equal (1f, Time.timeScale);
	}
}

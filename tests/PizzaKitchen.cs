using UnityEngine;

/// <summary>
/// The PizzaGame scene as Unity would hold it: beside what every kitchen holds, the one pan with
/// its dough, the sauce, cheese, four main toppings and three extras, four ovens (the game
/// controller's DonutFryers), and the soft-drink station (three dispensers, one per level, and
/// three ready slots).
/// </summary>
public class PizzaKitchen : Kitchen {

	// The pan stands where ThePanController lays each new dough.
	public static readonly Vector3 PanAt = new Vector3 (0.4573167f, -0.3419497f, 0f), OvenAt = new Vector3 (4, -3, 0);
	public static readonly Vector3 SauceAt = new Vector3 (-6, -3, 0), CheeseAt = new Vector3 (-4, -3, 0);
	public static readonly Vector3 DispenserAt = new Vector3 (8, 2, 0), ReadyDrinkAt = new Vector3 (8, -1, 0);

	/// <summary>Where each topping's ingredient stands, by the name the scene gives it.</summary>
	public static Vector3 At (string ingredient) {
		int i = System.Array.IndexOf (new[] { "Chicken", "PSausage", "Prowns", "Meat", "Veges", "Olives", "Mushrooms" }, ingredient);
		return new Vector3 (-6 + 2 * (i % 3), -1 + 2 * (i / 3), 0);
	}

	public GameObject pan, drinkStation, pizza, chicken, sausage, prawns, meat, cola;
	public GameObject[] ovens;
	GameObject[] toppings;

	/// <summary>The level-1 tutorial behind, its pan unlocked for baking; each order slot holds
	/// the plain pizza or its own dish unless a test says.</summary>
	public PizzaKitchen () : base ("PizzaGame", 60) {
		PlayerPrefs.SetString ("PizzaGameTutorial", "Done");
		PlayerPrefs.SetInt ("P_TutClicki", 2);
		pizza = Product ("PizPro_00_Dough", 21, false, true);
		pizza.GetComponent<TheProductController> ().burnedSmoke = Host.Prefab (new GameObject ("Smoke")).AddComponent<ParticleSystem> ();
		pizza.GetComponent<BoxCollider> ().enabled = false;
		chicken = Product ("PizPro_03_L1_Chicken", 22, false, true);
		sausage = Product ("PizPro_27_L1_Sausage", 46, false, true);
		prawns = Product ("PizPro_19_L1_Prowns", 38, false, true);
		meat = Product ("PizPro_11_L1_Meat", 30, false, true);
		cola = Product ("PizPro_34_L0_Cola", 54, false, true);
	}

	protected override void Stations () {
		pan = Tappable ("Pan", "Pan", PanAt, true);
		ThePanController panController = pan.AddComponent<ThePanController> ();
		panController.binAnimation = bin;
		panController.pizzaDough = pizza;
		GameObject dough = Scene.Make ("PizPro_00_Dough", pan);
		dough.AddComponent<SpriteRenderer> ();
		dough.AddComponent<TheProductController> ().donutProductStages = pizza.GetComponent<TheProductController> ().donutProductStages;
		dough.GetComponent<TheProductController> ().burnedSmoke = pizza.GetComponent<TheProductController> ().burnedSmoke;

		// Each oven has one permanent child; the pizza baking in it is put before it.
		ovens = Stations ("Oven_", "Oven", OvenAt, false, true, 4);
		foreach (GameObject oven in ovens) {
			Scene.Make ("Door", oven);
			oven.GetComponent<TheStoveController> ().OvenStatusSprites = new Sprite[9];
		}

		Ingredient ("Ingredient_Sauce", "01_Sauce", SauceAt, Product ("PizPro_01_L1_Sauce", 20, false, true), false, true);
		Ingredient ("Ingredient_PCheese", "02_PCheese", CheeseAt, Product ("PizPro_02_L1_Cheese", 21, false, true), false, true);
		toppings = new GameObject[7];
		GameObject[] mains = { chicken, sausage, prawns, meat };
		string[] names = { "Chicken", "PSausage", "Prowns", "Meat" };
		string[] keys = { "03_Chicken", "04_PSausage", "05_Prowns", "06_Meat" };
		for (int i = 0; i < 4; i++) {
			toppings[i] = Ingredient ("Ingredient_" + names[i], keys[i], At (names[i]), mains[i], false, true);
		}

		// The extras hold a product for each main topping's combination: 16 slots of 3 levels.
		string[] extras = { "Veges", "Olives", "Mushrooms" };
		string[] extraProducts = { "PizPro_04_L1_ChickVeg", "PizPro_05_L1_ChickOliv", "PizPro_06_L1_ChickMush" };
		for (int i = 0; i < 3; i++) {
			toppings[4 + i] = Ingredient ("Ingredient_" + extras[i], "07_" + extras[i], At (extras[i]), null, false, true);
			GameObject combination = Product (extraProducts[i], 23 + i, false, true);
			GameObject[] all = new GameObject[48];
			for (int j = 0; j < 48; j++) {
				all[j] = combination;
			}
			toppings[4 + i].GetComponent<TheIngredientController> ().allProductfromthisIngredient = all;
		}

		// Children 0 to 2 the dispensers of each level, 3 the counter, 4 the ready slots.
		drinkStation = Scene.Make ("SoftDrinks");
		GameObject[] dispensers = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			dispensers[i] = Tappable ("Dispenser_" + i, "SoftDrink", DispenserAt, true);
			dispensers[i].transform.parent = drinkStation.transform;
		}
		Scene.Make ("Counter", drinkStation);
		GameObject slots = Scene.Make ("ReadySlots", drinkStation);
		for (int i = 0; i < 3; i++) {
			GameObject slot = Tappable ("ReadyDrink_" + i, "ReadyDrink", ReadyDrinkAt + new Vector3 (i, 0, 0), true);
			slot.transform.parent = slots.transform;
			slot.AddComponent<DrinkReadyController> ();
			TheSoftDrinkController dispenser = dispensers[i].AddComponent<TheSoftDrinkController> ();
			dispenser.glassUpgrades = new[] { new Sprite (), new Sprite (), new Sprite () };
			dispenser.readyProduct = cola;
			dispenser.desiredPosition = slot;
		}
	}

	protected override void Hold (TheGameController game) {
		game.DonutFryers = ovens;
		game.fryerSprites = new Sprite[9];
		game.ShakeJuice = drinkStation;
		game.ingrd_HotdogBun = toppings[0];
		game.ingrd_Hotdogs = toppings[1];
		game.ingrd_BurgerBun = toppings[2];
		game.ingrd_Burgers = toppings[3];
		game.ingrd_Tomato = toppings[4];
		game.ingrd_Ketchup = toppings[5];
		game.ingrd_Cheese = toppings[6];
	}

	// The scene fills every slot with the plain pizza; the level decides the rest.
	protected override void Orders (TheCustomerController c) {
		c.availableProducts = new GameObject[36];
		for (int i = 0; i < 36; i++) {
			c.availableProducts[i] = ordered ?? pizza;
		}
		c.chickenPizzaProducts = Many (chicken);
		c.sausagePizzaProducts = Many (sausage);
		c.prownsPizzaProducts = Many (prawns);
		c.meatPizzaProducts = Many (meat);
		c.softDrinkProducts = Three (cola);
	}

	// A main topping's products: its three levels, then the level triplets of its combinations.
	GameObject[] Many (GameObject product) {
		GameObject[] all = new GameObject[24];
		for (int i = 0; i < 24; i++) {
			all[i] = ordered ?? product;
		}
		return all;
	}

	/// <summary>Sauce, cheese and the toppings named, in that order, on the pan's dough.</summary>
	public void Top (params string[] toppingNames) {
		Tap (SauceAt);
		Tap (CheeseAt);
		foreach (string topping in toppingNames) {
			Tap (At (topping));
		}
	}
}

/*
 * Builds the burger level's kitchen for the tests. The constructor makes the product objects, and
 * Stations lays out plates, stoves, ingredients, the cola machine and its glasses at the fixed
 * points below. Hold copies those objects into the game controller's fields, and Orders fills each
 * customer's menu lists. Tests drive the kitchen through MakeBurger and Serve, which tap those
 * points and run the host for set times, and they pick what customers want through ordered.
 */
using UnityEngine;

/// <summary>
/// The BurgerGame scene as Unity would hold it: beside what every kitchen holds, the burger, hot
/// dog, topping and cola stations, three of each plate and stove.
/// </summary>
public class BurgerKitchen : Kitchen {

	/// <summary>
	/// World points of each ingredient; Stations places the matching station at each point, and the
	/// tests tap the same point to use it.
	/// </summary>
	public static readonly Vector3 BunAt = new Vector3 (-6, -3, 0), KebabAt = new Vector3 (-4, -3, 0);
	public static readonly Vector3 LongBunAt = new Vector3 (-6, -1, 0), SausageAt = new Vector3 (-4, -1, 0);
	public static readonly Vector3 KetchupAt = new Vector3 (-6, 1, 0), TomatoAt = new Vector3 (-4, 1, 0), CheeseAt = new Vector3 (-2, 1, 0);
	public static readonly Vector3 PlateAt = new Vector3 (0, -3, 0), HotDogPlateAt = new Vector3 (2, -3, 0);
	public static readonly Vector3 StoveAt = new Vector3 (4, -3, 0), SausageStoveAt = new Vector3 (6, -3, 0), ColaAt = new Vector3 (8, 2, 0);

	public GameObject[] plates, stoves, hotDogPlates, sausageStoves, glasses;
	public GameObject burger, kebab, hotDog, ketchupHotDog, cola;

	/// <summary>The level-1 tutorial behind; every customer orders the plain burger unless a test says.</summary>
	public BurgerKitchen () : base ("BurgerGame", 30) {
		PlayerPrefs.SetString ("GameTutorial", "Done");
		burger = Product ("Product_01_L1_Burger", 0, false);
		kebab = Product ("Product_02_L1_Kebab", 1, true);
		// One smoke effect, made as a prefab, serves for burning: Stations gives the sausage this
		// same ParticleSystem.
		kebab.GetComponent<TheProductController> ().burnedSmoke = Host.Prefab (new GameObject ("Smoke")).AddComponent<ParticleSystem> ();
		hotDog = Product ("Product_03_L1_HotDog", 2, false);
		ketchupHotDog = Product ("Product_06_L1_HotDog-Ketchup", 6, false);
		cola = Product ("Product_05_L1_Coke", 5, false);
		ordered = burger;
	}

	protected override void Stations () {
		plates = Stations ("Plate_", "Plate", PlateAt, true, false);
		hotDogPlates = Stations ("H_Plate_", "H_Plate", HotDogPlateAt, true, false);
		stoves = Stations ("Stove_", "Stove", StoveAt, false, false);
		sausageStoves = Stations ("S_Stove_", "S_Stove", SausageStoveAt, false, false);

		GameObject sausage = Product ("Product_04_L1_Sausage", 3, true);
		// This reads kebab, so Stations works only once the constructor has made the products.
		sausage.GetComponent<TheProductController> ().burnedSmoke = kebab.GetComponent<TheProductController> ().burnedSmoke;
		bun = Ingredient ("Ingredient_Bun", "03_BurgerBun", BunAt, burger, false);
		patty = Ingredient ("Ingredient_Kebab", "02_Kebab", KebabAt, kebab, true);
		longBun = Ingredient ("Ingredient_LongBun", "03_HotDogBun", LongBunAt, hotDog, false);
		hotDogs = Ingredient ("Ingredient_Sausage", "02_Sausage", SausageAt, sausage, true);
		ketchup = Ingredient ("Ingredient_Ketchup", "05_Ketchup", KetchupAt, ketchupHotDog, false);
		// Tomato and cheese each lead to their own burger product, ids 7 and 8, which the topping
		// tests expect to find on the plate.
		tomato = Ingredient ("Ingredient_Tomato", "04_Tomato", TomatoAt, Product ("Product_07_L1_Burger-Tomato", 7, false), false);
		cheese = Ingredient ("Ingredient_Cheese", "03_Cheese", CheeseAt, Product ("Product_08_L1_Burger-Cheese", 8, false), false);

		// The cola machine serves from the first ready glass.
		GameObject machine = Tappable ("ColaMachine", "Coffee", ColaAt);
		machine.AddComponent<TheGlassController> ().machineUpgrades = new[] { new Material (), new Material (), new Material () };
		glasses = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			glasses[i] = Scene.Make ("Glass_" + i);
			glasses[i].tag = "Glass";
			// Glasses stand in a row three units below the machine, one unit apart. For example,
			// glass 1 is at (8, 2, 0) + (1, -3, 0) = (9, -1, 0).
			glasses[i].transform.position = ColaAt + new Vector3 (i, -3, 0);
			glasses[i].AddComponent<MeshRenderer> ();
			TheDrinkController glass = glasses[i].AddComponent<TheDrinkController> ();
			glass.coffeeMaterials = new[] { new Material (), new Material () };
			// Each glass lists cola in all three entries, so whichever entry is used, the ready
			// drink is cola.
			glass.allReadyProducts = new[] { cola, cola, cola };
		}
	}

	GameObject bun, patty, longBun, hotDogs, ketchup, tomato, cheese;

	protected override void Hold (TheGameController game) {
		// Hands the objects Stations built to the game controller; before Stations has run, these
		// fields are still null.
		game.allBurgerPlates = plates;
		game.allKebabStoves = stoves;
		game.allHotdogPlates = hotDogPlates;
		game.allSausagePlates = sausageStoves;
		game.allColaGlass = glasses;
		game.ingrd_BurgerBun = bun;
		game.ingrd_Burgers = patty;
		game.ingrd_HotdogBun = longBun;
		game.ingrd_Hotdogs = hotDogs;
		game.ingrd_Ketchup = ketchup;
		game.ingrd_Tomato = tomato;
		game.ingrd_Cheese = cheese;
	}

	/// <summary>Bun on a plate, patty cooked on the stove and put on the bun.</summary>
	public void MakeBurger () {
		Tap (BunAt);
		Tap (KebabAt);
		// Waits the cook time stored in PlayerPrefs plus 0.2 s, so the patty is done before the
		// stove is tapped to put it on the bun.
		Host.Run (PlayerPrefs.GetFloat ("KebabTime") + 0.2f);
		Tap (StoveAt);
	}

	/// <summary>A single tap on the plate: it flies to the customer, who is served.</summary>
	public void Serve () {
		Tap (PlateAt);
		// 0.2 s gives the plate time to reach the customer before the test checks.
		Host.Run (0.2f);
	}

	protected override void Orders (TheCustomerController c) {
		// Seven empty slots. All four burger lists hold the plain burger, so any burger order asks
		// for it.
		c.availableProducts = new GameObject[7];
		c.burgerProducts = c.burgerTomatoProducts = c.burgerCheeseProducts = c.burgerFullProducts = Three (burger);
		c.colaProducts = Three (cola);
		c.hotdogProducts = Three (hotDog);
		c.hotdogKetchupProducts = Three (ketchupHotDog);
	}
}

/*
 * Builds the donut kitchen on top of Kitchen. The constructor makes the product prefabs. Stations
 * lays out the fryers, trays, topping bowls and the shake station when the scene loads. Hold hands
 * those objects to the game controller, and Orders fills each customer's dish arrays. Stations
 * runs inside Kitchen's scene build, after the constructor, so the prefabs already exist when
 * ingredients and juicers point at them. FryDonut is the step the tests share: take a donut, wait
 * out the frying time, then tap a fryer.
 */
using UnityEngine;

/// <summary>
/// The DonutGame scene as Unity would hold it: beside what every kitchen holds, the donut and its
/// four toppings, four fryers and four trays, and the shake station (three glasses, the juicer,
/// fruit and wafer).
/// </summary>
public class DonutKitchen : Kitchen {

	/// <summary>
	/// These are tap targets as well as positions, because the tests tap these exact points.
	/// Stacked stations rise from them in steps of 2 units.
	/// </summary>
	public static readonly Vector3 DonutAt = new Vector3 (-6, -3, 0), ChocoBowlAt = new Vector3 (-6, -1, 0), ChocoSprinkAt = new Vector3 (-4, -1, 0);
	public static readonly Vector3 StrawBowlAt = new Vector3 (-6, 1, 0), StrawSprinkAt = new Vector3 (-4, 1, 0);
	public static readonly Vector3 TrayAt = new Vector3 (0, -3, 0), FryerAt = new Vector3 (4, -3, 0), GlassAt = new Vector3 (6, -3, 0);
	public static readonly Vector3 JuicerAt = new Vector3 (8, 1, 0), FruitAt = new Vector3 (8, -1, 0), WaferAt = new Vector3 (8, -3, 0);

	public GameObject[] trays, fryers, glasses;
	public GameObject donut, choco, chocoSprink, straw, strawSprink, shake, fruitShake, waferShake, shakeStation;
	GameObject donutIngredient, chocoBowl, chocoSprinkles, strawBowl, strawSprinkles;

	/// <summary>The level-1 tutorial behind; each order slot holds its own dish unless a test says.</summary>
	public DonutKitchen () : base ("DonutGame", 60) {
		// Marks the level-1 tutorial as seen for every test. The tutorial tests set it back to an
		// empty string after building the kitchen.
		PlayerPrefs.SetString ("DonutGameTutorial", "Done");
		// The tests check product ids 10 to 17 on trays and glasses. Only the donut is made with
		// needProcess true, so only it goes through a fryer.
		donut = Product ("DoPro_01_L1_Donut", 10, true, true);
		// Only the donut, as the one product needing a fryer, gets a smoke particle prefab in
		// burnedSmoke.
		donut.GetComponent<TheProductController> ().burnedSmoke = Host.Prefab (new GameObject ("Smoke")).AddComponent<ParticleSystem> ();
		choco = Product ("DoPro_02_L1_Choco", 11, false, true);
		chocoSprink = Product ("DoPro_03_L1_ChocoSprink", 12, false, true);
		straw = Product ("DoPro_04_L1_Straw", 13, false, true);
		strawSprink = Product ("DoPro_05_L1_StrawSprink", 14, false, true);
		shake = Product ("DoPro_06_L1_Shake", 15, false, true);
		fruitShake = Product ("DoPro_07_L1_ShakeFruit", 16, false, true);
		waferShake = Product ("DoPro_08_L1_ShakeWafer", 17, false, true);
	}

	/// <summary>Sets every donut tutorial but the first level's as already seen.</summary>
	public static void TutorialsSeen () {
		foreach (string step in new[] { "C", "CC", "S", "SR", "Shake", "Shaking", "ShakeFruit", "ShakeWaffer", "ShakeDone" }) {
			PlayerPrefs.SetString ("DonutGameTutorial_" + step, "Done");
		}
	}

	protected override void Stations () {
		// Tray i sits at TrayAt plus (0, 2i), so tray 3 is at (0, 3, 0). Trays get
		// ThePlateController and fryers get TheStoveController, and both are tied to the shared
		// bin animation.
		trays = Stations ("Tray_", "Plate", TrayAt, true, true, 4);
		fryers = Stations ("Fryer_", "Fryer", FryerAt, false, true, 4);
		donutIngredient = Ingredient ("Ingredient_Donut", "06_Donut", DonutAt, donut, true, true);
		chocoBowl = Ingredient ("Ingredient_ChocoBowl", "08_ChocoBowl", ChocoBowlAt, choco, false, true);
		chocoSprinkles = Ingredient ("Ingredient_ChocoSprink", "09_ChocoSprink", ChocoSprinkAt, chocoSprink, false, true);
		strawBowl = Ingredient ("Ingredient_StrawBowl", "01_StrawBowl", StrawBowlAt, straw, false, true);
		strawSprinkles = Ingredient ("Ingredient_StrawSprink", "02_StrawSprink", StrawSprinkAt, strawSprink, false, true);

		// Child 0 of the station holds the three glass slots.
		shakeStation = Scene.Make ("ShakeJuice");
		GameObject slots = Scene.Make ("Glasses", shakeStation);
		glasses = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Glass i sits at (6, -3 + 2i), above the glass before it.
			glasses[i] = Tappable ("Glass_" + i, "Juice", GlassAt + new Vector3 (0, 2 * i, 0), true);
			glasses[i].transform.parent = slots.transform;
			glasses[i].AddComponent<ShakeController> ();
		}
		Juicer ("Juicer", "Juicer", JuicerAt, shake);
		Juicer ("Ingredient_Fruit", "Ingredient_Fruit", FruitAt, fruitShake);
		Juicer ("Ingredient_Wafer", "Ingredient_Wafer", WaferAt, waferShake);
	}

	/// <summary>
	/// Parents the object to shakeStation, so it may only be called after Stations has made that
	/// object.
	/// </summary>
	void Juicer (string name, string tag, Vector3 at, GameObject product) {
		GameObject go = Tappable (name, tag, at, true);
		go.transform.parent = shakeStation.transform;
		go.AddComponent<Animator> ();
		JuicerMachineController juicer = go.AddComponent<JuicerMachineController> ();
		juicer.MachineUpgradeSprites = new[] { new Sprite (), new Sprite (), new Sprite () };
		juicer.GlassSpites = new[] { new Sprite (), new Sprite (), new Sprite () };
		// All three entries hold the same product, so the shake made doesn't depend on which entry
		// the controller reads.
		juicer.ShakeFromThisJuicer = new[] { product, product, product };
	}

	protected override void Hold (TheGameController game) {
		game.DonutFryers = fryers;
		game.DonutTrays = trays;
		game.fryerSprites = new Sprite[9];
		game.traySprites = new Sprite[9];
		game.ShakeJuice = shakeStation;
		// The topping bowls and sprinkles go into the fields the game controller reads under these
		// names. The unlock test reads them back through the same fields.
		game.ingrd_HotdogBun = chocoBowl;
		game.ingrd_BurgerBun = strawBowl;
		game.ingrd_Hotdogs = chocoSprinkles;
		game.ingrd_Burgers = strawSprinkles;
	}

	protected override void Orders (TheCustomerController c) {
		c.availableProducts = new GameObject[8];
		// Three puts the test's ordered dish into every slot when one is set. These arrays are
		// filled while the scene builds, so ordered must be set before Open.
		c.donutProducts = Three (donut);
		c.chocoDonutProducts = Three (choco);
		c.chocoSprinkDonutProducts = Three (chocoSprink);
		c.strawDonutProducts = Three (straw);
		c.strawSprinkDonutProducts = Three (strawSprink);
		c.shakeProducts = Three (shake);
		c.shakeFruitProducts = Three (fruitShake);
		c.shakeWaferProducts = Three (waferShake);
	}

	/// <summary>A donut fried and put on a tray.</summary>
	public void FryDonut (int fryer = 0) {
		Tap (DonutAt);
		// Waits the DonutTime stored in PlayerPrefs, read at call time, plus 0.2 seconds. With
		// Kitchen.Tap's own 0.3, that comes to DonutTime + 0.5 after the donut tap. The fryer
		// index uses the same 2-unit step as Stations, so fryer 1 is at (4, -1, 0).
		Host.Run (PlayerPrefs.GetFloat ("DonutTime") + 0.2f);
		Tap (FryerAt + new Vector3 (0, 2 * fryer, 0));
	}
}

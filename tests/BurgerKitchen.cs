using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The BurgerGame scene as Unity would hold it: the tagged controllers, the camera, one bun and
/// one patty ingredient, three plates and three stoves, a bin, and a customer prefab whose every
/// order slot holds the plain burger.
/// </summary>
public class BurgerKitchen {

	public static readonly Vector3 BunAt = new Vector3 (-6, -3, 0), KebabAt = new Vector3 (-4, -3, 0);
	public static readonly Vector3 LongBunAt = new Vector3 (-6, -1, 0), SausageAt = new Vector3 (-4, -1, 0);
	public static readonly Vector3 KetchupAt = new Vector3 (-6, 1, 0), TomatoAt = new Vector3 (-4, 1, 0), CheeseAt = new Vector3 (-2, 1, 0);
	public static readonly Vector3 PlateAt = new Vector3 (0, -3, 0), HotDogPlateAt = new Vector3 (2, -3, 0);
	public static readonly Vector3 StoveAt = new Vector3 (4, -3, 0), SausageStoveAt = new Vector3 (6, -3, 0), ColaAt = new Vector3 (8, 2, 0);

	public TheGameController game;
	public TheMainUISystem ui;
	public GameObject[] plates, stoves, hotDogPlates, sausageStoves, glasses;
	public GameObject customer, burger, kebab, hotDog, ketchupHotDog, cola, lollipopButton;

	/// <summary>What every order slot of the customers holds (the plain burger unless a test says);
	/// null gives each slot its own dish.</summary>
	public GameObject ordered;

	/// <summary>A fresh start with the level-1 tutorial behind, no boosts on, and the kitchen registered.</summary>
	public BurgerKitchen () {
		Host.Reset ();
		TheBoostActivator.isRapidActive = false;
		TheBoostActivator.isStereoActive = false;
		TheBoostActivator.isRockLightActive = false;
		PlayerPrefs.SetString ("GameTutorial", "Done");
		burger = Product ("Product_01_L1_Burger", 0, false);
		kebab = Product ("Product_02_L1_Kebab", 1, true);
		kebab.GetComponent<TheProductController> ().burnedSmoke = Host.Prefab (new GameObject ("Smoke")).AddComponent<ParticleSystem> ();
		hotDog = Product ("Product_03_L1_HotDog", 2, false);
		ketchupHotDog = Product ("Product_06_L1_HotDog-Ketchup", 6, false);
		cola = Product ("Product_05_L1_Coke", 5, false);
		ordered = burger;
		Host.Register ("BurgerGame", Build);
	}

	/// <summary>Chooses a level as the map would, and loads the kitchen.</summary>
	public void Open (int level, int mainGoal = 1, int subGoal = 0, int condition = 1, int customers = 2, int target = 3, float waitTime = 60) {
		TheLevelManager.currentLevel = level;
		TheLevelManager._mainGoals_ID = mainGoal;
		TheLevelManager._subGoals_ID = subGoal;
		TheLevelManager._levelCondition_ID = condition;
		TheLevelManager._targetCustomers = customers;
		TheLevelManager.targetDishes = customers;
		TheLevelManager.targetGoal = target;
		TheLevelManager.subGoalAllowance = 1;
		TheLevelManager.customerWaitTime = waitTime;
		TheLevelManager.lastLevel = 30;
		Host.Load ("BurgerGame");
		Host.Frame ();
	}

	void Build () {
		Scene.Make ("Main Camera").AddComponent<Camera> ().tag = "MainCamera";

		// Normally carried over from MainMenu, so already awake when the kitchen wakes.
		GameObject music = Scene.Make ("BackgroundMusic");
		music.tag = "BackgroundMusic";
		music.AddComponent<AudioSource> ();
		music.AddComponent<TheBackgroundMusic> ();

		GameObject sound = Scene.Make ("GameSound");
		sound.tag = "GameSound";
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<AudioSource> ().playOnAwake = false;
		Scene.Wire (sound.AddComponent<GameSoundController> ()).juicerMachine = new[] { new AudioClip (), new AudioClip (), new AudioClip () };

		GameObject system = Scene.Make ("SystemController");
		system.tag = "SystemController";
		ui = Scene.Wire (system.AddComponent<TheMainUISystem> ());
		foreach (GameObject panel in new[] { ui.pausePanel, ui.wonPanel, ui.lostPanel, ui.boostChancePanel }) {
			panel.SetActive (false);
		}

		GameObject bin = Scene.Make ("Bin");
		bin.transform.position = new Vector3 (8, -4, 0);
		Animation binAnimation = bin.AddComponent<Animation> ();

		plates = Stations ("Plate_", "Plate", PlateAt, binAnimation, true);
		hotDogPlates = Stations ("H_Plate_", "H_Plate", HotDogPlateAt, binAnimation, true);
		stoves = Stations ("Stove_", "Stove", StoveAt, binAnimation, false);
		sausageStoves = Stations ("S_Stove_", "S_Stove", SausageStoveAt, binAnimation, false);

		GameObject sausage = Product ("Product_04_L1_Sausage", 3, true);
		sausage.GetComponent<TheProductController> ().burnedSmoke = kebab.GetComponent<TheProductController> ().burnedSmoke;
		GameObject bun = Ingredient ("Ingredient_Bun", "03_BurgerBun", BunAt, burger, false);
		GameObject patty = Ingredient ("Ingredient_Kebab", "02_Kebab", KebabAt, kebab, true);
		GameObject longBun = Ingredient ("Ingredient_LongBun", "03_HotDogBun", LongBunAt, hotDog, false);
		GameObject hotDogs = Ingredient ("Ingredient_Sausage", "02_Sausage", SausageAt, sausage, true);
		GameObject ketchup = Ingredient ("Ingredient_Ketchup", "05_Ketchup", KetchupAt, ketchupHotDog, false);
		GameObject tomato = Ingredient ("Ingredient_Tomato", "04_Tomato", TomatoAt, Product ("Product_07_L1_Burger-Tomato", 7, false), false);
		GameObject cheese = Ingredient ("Ingredient_Cheese", "03_Cheese", CheeseAt, Product ("Product_08_L1_Burger-Cheese", 8, false), false);

		// The cola machine serves from the first ready glass.
		GameObject machine = Tappable ("ColaMachine", "Coffee", ColaAt);
		machine.AddComponent<TheGlassController> ().machineUpgrades = new[] { new Material (), new Material (), new Material () };
		glasses = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			glasses[i] = Scene.Make ("Glass_" + i);
			glasses[i].tag = "Glass";
			glasses[i].transform.position = ColaAt + new Vector3 (i, -3, 0);
			glasses[i].AddComponent<MeshRenderer> ();
			TheDrinkController glass = glasses[i].AddComponent<TheDrinkController> ();
			glass.coffeeMaterials = new[] { new Material (), new Material () };
			glass.allReadyProducts = new[] { cola, cola, cola };
		}

		GameObject controller = Scene.Make ("GameController");
		controller.tag = "GameController";
		game = Scene.Wire (controller.AddComponent<TheGameController> ());
		game.lowest = null;
		game.tutPanel.SetActive (false);
		game.tutGuider.AddComponent<SpriteRenderer> ();
		game.tutHighlighting = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			game.tutHighlighting[i] = Scene.Make ("Highlight" + i, controller, false);
			Scene.Make ("Order", game.tutHighlighting[i], false);
		}
		game.loliParticles = Scene.Make ("Lollipops", controller).AddComponent<ParticleSystem> ();
		game.delay = 2;
		game.seatPositions = new[] { new Vector3 (-4, 1.4f, 0), new Vector3 (0, 1.4f, 0), new Vector3 (4, 1.4f, 0) };
		game.availableSeatForCustomers = new bool[3];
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
		game.customers = new[] { Customer () };

		lollipopButton = Scene.Make ("LollipopButton");
		Scene.Make ("Label", Scene.Make ("Icon", lollipopButton)).AddComponent<Text> ();
	}

	public TheCustomerController[] Customers () {
		return game.currentCustomers.ConvertAll (c => c.GetComponent<TheCustomerController> ()).ToArray ();
	}

	/// <summary>Runs until a customer has sat down, and gives it.</summary>
	public TheCustomerController Seated () {
		for (int i = 0; i < 200; i++) {
			foreach (TheCustomerController c in Customers ()) {
				if (c.isOnSeat) {
					return c;
				}
			}
			Host.Frame ();
		}
		return null;
	}

	/// <summary>A tap, and the plates' double-tap window left to close.</summary>
	public static void Tap (Vector3 at) {
		Host.Tap (at);
		Host.Run (0.3f);
	}

	/// <summary>Bun on a plate, patty cooked on the stove and put on the bun.</summary>
	public void MakeBurger () {
		Tap (BunAt);
		Tap (KebabAt);
		Host.Run (PlayerPrefs.GetFloat ("KebabTime") + 0.2f);
		Tap (StoveAt);
	}

	/// <summary>A single tap on the plate: it flies to the customer, who is served.</summary>
	public void Serve () {
		Tap (PlateAt);
		Host.Run (0.2f);
	}

	static GameObject[] Stations (string name, string tag, Vector3 at, Animation bin, bool plate) {
		GameObject[] stations = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			stations[i] = Tappable (name + i, tag, at + new Vector3 (0, 2 * i, 0));
			if (plate) {
				stations[i].AddComponent<ThePlateController> ().binAnimation = bin;
			} else {
				stations[i].AddComponent<TheStoveController> ().binAnimation = bin;
			}
		}
		return stations;
	}

	public static GameObject Tappable (string name, string tag, Vector3 at) {
		GameObject go = Scene.Make (name);
		go.tag = tag;
		go.transform.position = at;
		go.AddComponent<BoxCollider> ();
		go.AddComponent<MeshRenderer> ();
		return go;
	}

	static GameObject Product (string name, int id, bool needProcess) {
		GameObject go = Host.Prefab (new GameObject (name));
		go.tag = "Product";
		go.AddComponent<MeshRenderer> ();
		go.AddComponent<BoxCollider> ();
		TheProductController product = go.AddComponent<TheProductController> ();
		product.productID = id;
		product.needProcess = needProcess;
		product.productStages = new[] { new Material (), new Material (), new Material (), new Material (), new Material () };
		return go;
	}

	static GameObject Ingredient (string name, string key, Vector3 at, GameObject product, bool needProcess) {
		GameObject go = Tappable (name, "Ingredient", at);
		TheIngredientController ingredient = go.AddComponent<TheIngredientController> ();
		ingredient.needProcess = needProcess;
		ingredient.ingredientName = key;
		ingredient.ingredientUpgradesMaterial = new[] { new Material (), new Material (), new Material () };
		ingredient.allProductfromthisIngredient = new[] { product, product, product };
		return go;
	}

	static GameObject[] Three (GameObject product) {
		return new[] { product, product, product };
	}

	// Child 0 the order frame, 1 the body, 2 the tip display; the rest are the bar and icons.
	GameObject Customer () {
		customer = Host.Prefab (Scene.Make ("Customer_01_Boy"));
		customer.AddComponent<Animator> ();
		TheCustomerController c = customer.AddComponent<TheCustomerController> ();
		c.customerFrame = Scene.Make ("Frame", customer);
		c.customerFrame.AddComponent<MeshRenderer> ();
		GameObject body = Scene.Make ("Body", customer);
		Scene.Make ("Head", body).AddComponent<SpriteRenderer> ();
		Scene.Make ("Shade", Scene.Make ("Globe", body)).AddComponent<SpriteRenderer> ();
		GameObject tip = Scene.Make ("Tip", customer);
		tip.AddComponent<Animator> ();
		Scene.Make ("Text", tip).AddComponent<TextMesh> ();
		c.framePosition = Scene.Make ("FramePosition", customer);
		c.waitingBarBG = Scene.Make ("WaitingBarBG", customer);
		c.waitingBarUI = Scene.Make ("WaitingBar", customer);
		c.waitingBarUI.AddComponent<MeshRenderer> ();
		c.likeThumb = Scene.Make ("Like", customer);
		c.coinScore = Scene.Make ("CoinScore", customer);
		c.coinScore.transform.localPosition = new Vector3 (0, 3, 0);
		c.coinImg = Host.Prefab (Scene.Make ("Coin"));
		c.likeImg = Host.Prefab (Scene.Make ("LikeIcon"));
		c.dishImg = Host.Prefab (Scene.Make ("DishIcon"));
		c.availableProducts = new GameObject[7];
		c.burgerProducts = c.burgerTomatoProducts = c.burgerCheeseProducts = c.burgerFullProducts = Three (ordered ?? burger);
		c.colaProducts = Three (ordered ?? cola);
		c.hotdogProducts = Three (ordered ?? hotDog);
		c.hotdogKetchupProducts = Three (ordered ?? ketchupHotDog);
		return customer;
	}
}

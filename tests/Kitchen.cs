using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What every kitchen scene holds, as Unity would: the camera, the background music carried over
/// from the menu, the game sound, the HUD (TheMainUISystem), a bin, the game controller with its
/// tutorial pieces and three seats, and a customer prefab. Each kitchen adds its stations and the
/// dishes its customers order.
/// </summary>
public abstract class Kitchen {

	public TheGameController game;
	public TheMainUISystem ui;
	public GameObject customer, lollipopButton;
	protected Animation bin;
	readonly string scene;
	readonly int lastLevel;

	/// <summary>What every order slot of the customers holds; null gives each slot its own dish.</summary>
	public GameObject ordered;

	/// <summary>A fresh start with no boosts on, and the kitchen registered.</summary>
	protected Kitchen (string scene, int lastLevel) {
		Host.Reset ();
		TheBoostActivator.isRapidActive = false;
		TheBoostActivator.isStereoActive = false;
		TheBoostActivator.isRockLightActive = false;
		this.scene = scene;
		this.lastLevel = lastLevel;
		Host.Register (scene, Build);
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
		TheLevelManager.lastLevel = lastLevel;
		Host.Load (scene);
		Host.Frame ();
	}

	/// <summary>The kitchen's own stations, made before the game controller.</summary>
	protected abstract void Stations ();

	/// <summary>The game controller's fields for this kitchen's stations.</summary>
	protected abstract void Hold (TheGameController game);

	/// <summary>The dishes the customer can order, slot by slot.</summary>
	protected abstract void Orders (TheCustomerController customer);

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

		GameObject binObject = Scene.Make ("Bin");
		binObject.transform.position = new Vector3 (8, -4, 0);
		bin = binObject.AddComponent<Animation> ();

		Stations ();

		GameObject controller = Scene.Make ("GameController");
		controller.tag = "GameController";
		game = Scene.Wire (controller.AddComponent<TheGameController> ());
		game.lowest = null;
		game.tutPanel.SetActive (false);
		game.tutGuider.AddComponent<SpriteRenderer> ();
		game.tutHighlighting = new GameObject[11];
		for (int i = 0; i < game.tutHighlighting.Length; i++) {
			game.tutHighlighting[i] = Scene.Make ("Highlight" + i, controller, false);
			Scene.Make ("Order", game.tutHighlighting[i], false);
		}
		game.loliParticles = Scene.Make ("Lollipops", controller).AddComponent<ParticleSystem> ();
		game.delay = 2;
		game.seatPositions = new[] { new Vector3 (-4, 1.4f, 0), new Vector3 (0, 1.4f, 0), new Vector3 (4, 1.4f, 0) };
		game.availableSeatForCustomers = new bool[3];
		Hold (game);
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

	/// <summary>Three tappable stations, one above the other.</summary>
	protected GameObject[] Stations (string name, string tag, Vector3 at, bool plate, bool sprite, int count = 3) {
		GameObject[] stations = new GameObject[count];
		for (int i = 0; i < count; i++) {
			stations[i] = Tappable (name + i, tag, at + new Vector3 (0, 2 * i, 0), sprite);
			if (plate) {
				stations[i].AddComponent<ThePlateController> ().binAnimation = bin;
			} else {
				stations[i].AddComponent<TheStoveController> ().binAnimation = bin;
			}
		}
		return stations;
	}

	public static GameObject Tappable (string name, string tag, Vector3 at, bool sprite = false) {
		GameObject go = Scene.Make (name);
		go.tag = tag;
		go.transform.position = at;
		go.AddComponent<BoxCollider> ();
		if (sprite) {
			go.AddComponent<SpriteRenderer> ();
		} else {
			go.AddComponent<MeshRenderer> ();
		}
		return go;
	}

	/// <summary>A product prefab: materials for the burger kitchen's 3D pieces, sprites for the others.</summary>
	protected static GameObject Product (string name, int id, bool needProcess, bool sprite = false) {
		GameObject go = Host.Prefab (new GameObject (name));
		go.tag = "Product";
		if (sprite) {
			go.AddComponent<SpriteRenderer> ();
		} else {
			go.AddComponent<MeshRenderer> ();
		}
		go.AddComponent<BoxCollider> ();
		TheProductController product = go.AddComponent<TheProductController> ();
		product.productID = id;
		product.needProcess = needProcess;
		product.productStages = new[] { new Material (), new Material (), new Material (), new Material (), new Material () };
		product.donutProductStages = new Sprite[9];
		for (int i = 0; i < 9; i++) {
			product.donutProductStages[i] = new Sprite ();
		}
		return go;
	}

	protected static GameObject Ingredient (string name, string key, Vector3 at, GameObject product, bool needProcess, bool sprite = false) {
		GameObject go = Tappable (name, "Ingredient", at, sprite);
		TheIngredientController ingredient = go.AddComponent<TheIngredientController> ();
		ingredient.needProcess = needProcess;
		ingredient.ingredientName = key;
		ingredient.ingredientUpgradesMaterial = new[] { new Material (), new Material (), new Material () };
		ingredient.ingredientUpgradesSprite = new[] { new Sprite (), new Sprite (), new Sprite () };
		ingredient.allProductfromthisIngredient = new[] { product, product, product };
		return go;
	}

	/// <summary>An order slot's three upgrade levels, or what the test has every slot hold.</summary>
	protected GameObject[] Three (GameObject product) {
		return new[] { ordered ?? product, ordered ?? product, ordered ?? product };
	}

	// Child 0 the order frame, 1 the body, 2 the tip display; the rest are the bar and icons.
	GameObject Customer () {
		customer = Host.Prefab (Scene.Make ("Customer_01_Boy_Pizza_Lover"));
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
		Orders (c);
		return customer;
	}
}

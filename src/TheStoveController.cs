/*
 * Runs one cooking station (stove, sausage stove, fryer or oven) whose first child is the product
 * being cooked. Each frame Update redraws the progress bar from that product's timers, handles a
 * click on the station, and moves a served or burnt product toward its customer or the bin. A
 * click on a finished, unburnt product fills a free plate or, for ovens, picks a customer; a click
 * on a burnt one sends it to the bin. Each of these paths ends in DestroyStove, which clears the
 * flags and destroys the product.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms.Impl;
using Facebook.Unity;

public class TheStoveController : MonoBehaviour {

	/// <summary>
	/// No code here sets these four to true; DestroyStove clears them together.
	/// </summary>
	public bool isStoveFull;
	public bool isProcessed;
	public bool isOverburned;
	public bool isProcessing;
	/// <summary>
	/// True from picking a customer until AnimatePlateDelivery arrives; meanwhile further serve
	/// clicks on this station are ignored.
	/// </summary>
	public bool isCustomer;

	/// <summary>
	/// Replaced in Start by all objects tagged Plate, so inspector values are discarded.
	/// </summary>
	[SerializeField] GameObject[] allPlates = null;
	/// <summary>
	/// Left unchanged when a Find search finds nothing, which is why MoveToPlate re-checks this
	/// plate's flags before using it.
	/// </summary>
	[SerializeField] GameObject currentKekab_SausageFreePlate = null;

	GameObject systemController;
	GameObject gameController;

	/// <summary>
	/// True during the bin flight; it blocks a second trash click.
	/// </summary>
	bool isBin;

	[SerializeField] GameObject[] allHotDogPlates = null;
	public Animation binAnimation;
	/// <summary>
	/// Overwritten in Awake by the object named ProcessBar_ plus this station's name; if none
	/// exists the bar logic is skipped.
	/// </summary>
	public GameObject stoveProcessBar;
	public Material[] barMaterials;
	GameObject gameSoundController;
	public float grillTimer = 3f;
	public float grillBurnTimer = 5f;
	/// <summary>
	/// Nine sprites, three per oven level, each group in the order empty, cooking, burn.
	/// </summary>
	[Header("Pizza Ovens")]
	public Sprite[] OvenStatusSprites;
	public int productValue;

	void Awake(){
		isCustomer = false;
		stoveProcessBar = GameObject.Find("ProcessBar_" + gameObject.name);
		systemController = GameObject.FindGameObjectWithTag ("SystemController");
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		gameSoundController = GameObject.FindGameObjectWithTag ("GameSound");
	}

	void Start(){
		allPlates = GameObject.FindGameObjectsWithTag ("Plate");
		allHotDogPlates = GameObject.FindGameObjectsWithTag ("H_Plate");
	}

	void Update(){
		// Time Bar Timing
		if (SceneManager.GetActiveScene ().name == "PizzaGame") {
			// With x = 1 the bar runs only with two or more children and hides at exactly one;
			// other scenes pass 0, so any child drives it and an empty station hides it.
			if (transform.childCount >= 1) {
				ProcessTimeBar (1);
			}
		} else {
			ProcessTimeBar (0);
		}

		// Customer Plate Touch
		PlayerPlateTouch ();

		// Animate Plate to Costumer
		if (isCustomer && correctCustomer != null && transform.childCount > 1) {
			if (SceneManager.GetActiveScene ().name == "PizzaGame") {
				AnimatePlateDelivery ();
			}
		}

		// Animate Crated Product to trash
		if (isBin) {
			AnimateBinProduct ();
		}
	}
	// mouse dokunmasını tespit eden olay
	RaycastHit hitInfo;
	Ray ray;
	void PlayerPlateTouch()
	{
		// Only frames with a new left-button press go on to the raycast.
		if (Input.GetMouseButtonDown (0)) {
			//mouse'un bulunduğu pozisyon
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		} else {
			return;
		}

		//raycast nesnesinin estiği objenin bilgisi
		if (Physics.Raycast (ray, out hitInfo) && !TheMainUISystem.isPause) {
			//eğer dokunduğumuz nesnenin tagı Stove ya da Fryer ise
			GameObject hit = hitInfo.transform.gameObject;
			// The hit's tag (Stove, S_Stove) and this station's own tag (Fryer, Oven) are mixed
			// here; the name comparison below is what ties the click to this station, so two
			// stations sharing a name would both react.
			if(hit.tag == "Stove" || hit.tag == "S_Stove" || gameObject.tag == "Fryer" || gameObject.tag == "Oven")
			{
				// A cooked, unburnt item not yet on its way is served; a burnt one falls to the
				// trash branch below.
				if(hit.name == gameObject.name && isProcessed && !isOverburned && transform.childCount > 0 && !isCustomer)
				{
					// While any tutorial is unfinished or active, a burger serve only counts when
					// TutClick is 4; with TutClick at 3 the click is dropped.
					if (SceneManager.GetActiveScene ().name == "BurgerGame") {
						if (PlayerPrefs.GetString ("GameTutorial") != "Done" ||
							PlayerPrefs.GetString ("GameTutorial_K") == "Active" ||
							PlayerPrefs.GetString ("GameTutorial_C") == "Active" ||
							PlayerPrefs.GetString ("GameTutorial_T") == "Active") {
							if (PlayerPrefs.GetInt ("TutClick") != 4)
								return;
						}
					}
					// A hit tagged Oven hands its pizza to a customer; any other station fills a
					// plate.
					if (hit.tag == "Oven") {
						CustomerPizzaDelivery ();
					} else
						MoveToPlate ();
				}
			}
			// The serve block needs !isOverburned and this one isOverburned, so one click triggers
			// at most one of them.
			if(hit.tag == "Stove" || hit.tag == "S_Stove" || gameObject.tag == "Fryer" || gameObject.tag == "Oven")
			{
				// Burnt items can be binned only once processing has stopped, and only once.
				if(hit.name == gameObject.name && isOverburned && !isProcessing && transform.childCount > 0 && !isBin)
				{
					if (gameObject.tag == "Oven") {
						OvenStatusCondition ("Empty");
						transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
					}

					MoveToTrash ();
				}
			}
		}
	}

	/// <summary>
	/// Picks a plate by this station's tag, then fills it according to the scene; in any other
	/// scene, or with no suitable plate, the product stays on the station.
	/// </summary>
	void MoveToPlate()
	{
		// Bakılan 3 ürünün eğer geldiği yer stove (nişasta) ise
		if (gameObject.tag == "Stove") {
			// parent class gameobject bunları bulup current variable ına setliyor.
			FindKekabFreeBun();
		}
		else if (gameObject.tag == "S_Stove") {
			FindSausageFreeBun();
		}
		else if(gameObject.tag == "Fryer"){
			FindDonutFreeTray();
		}

		// Prodauct move main idea
		Transform getMeat = null;

		// eğer currentKekab_SausageFreeBun null değilse
		if (SceneManager.GetActiveScene ().name == "BurgerGame" && currentKekab_SausageFreePlate != null
			&& !currentKekab_SausageFreePlate.GetComponent<ThePlateController>().isKekabFull && currentKekab_SausageFreePlate.GetComponent<ThePlateController>().isBunFull) {

			// Burger branch: the plate must hold a bun without filling.
			StartCoroutine(gameController.GetComponent<TheGameController>().GameTutorial04());

			// Yeşil veya kırmızı köfte ekleme
			if (currentKekab_SausageFreePlate.transform.childCount > 1) {
				// With more than one child the plate's second child shows the filling, otherwise
				// its only child.
				getMeat = currentKekab_SausageFreePlate.transform.GetChild (1);
			} else {
				getMeat = currentKekab_SausageFreePlate.transform.GetChild (0);
			}
			// The stove's product is not moved; the plate's own object takes productStages[1] and
			// the stove product is destroyed.
			Material getKekab = currentKekab_SausageFreePlate.transform.GetChild(0).GetComponent<TheProductController>().productStages[1];
			getMeat.GetComponent<Renderer> ().material = getKekab;
			gameSoundController.GetComponent<GameSoundController> ().BunFillingSound ();
			StartCoroutine (gameController.GetComponent<TheGameController> ().animateProduct (getMeat.gameObject));
			// Unity's Destroy waits until the end of the frame, so the coin value below can still
			// be read from the stove's first child.
			DestroyStove ();
			currentKekab_SausageFreePlate.GetComponent<ThePlateController> ().isKekabFull = true;
			currentKekab_SausageFreePlate.GetComponent<ThePlateController>().ProductValue (transform.GetChild (0).GetComponent<TheProductController> ().coinValue);
		}
		else if (SceneManager.GetActiveScene ().name == "DonutGame" && currentKekab_SausageFreePlate != null && !currentKekab_SausageFreePlate.GetComponent<ThePlateController>().isKekabFull && !currentKekab_SausageFreePlate.GetComponent<ThePlateController>().isBunFull) {
			// Donut branch: the tray must be empty on both flags; the fryer's product is cloned
			// onto it, and the same deferred destroy lets its coin value be read afterwards.
			gameController.GetComponent<TheGameController>().DonutGameTutorial03();

			GameObject donut = Instantiate (gameObject.transform.GetChild (0).gameObject, transform.position + new Vector3 (0, 0f, -1f), Quaternion.Euler (0, 0, 0));
			donut.transform.parent = currentKekab_SausageFreePlate.transform;
			donut.GetComponent<BoxCollider>().enabled = false;
			donut.name = gameObject.transform.GetChild (0).gameObject.name;
			donut.GetComponent<TheProductController> ().needProcess = false;
			donut.GetComponent<SpriteRenderer> ().sortingOrder = 2;
			donut.transform.localScale = new Vector3 (0.4401992f, 0.4401992f, 1f);
			// Overrides the spawn position: the donut sits 0.203 units above the tray's position.
			donut.transform.position = new Vector3 (currentKekab_SausageFreePlate.transform.position.x, currentKekab_SausageFreePlate.transform.position.y + 0.203f, currentKekab_SausageFreePlate.transform.position.z);
			// Here isBunFull marks the tray as taken, so FindDonutFreeTray skips it from now on.
			currentKekab_SausageFreePlate.GetComponent<ThePlateController> ().isBunFull = true;
			currentKekab_SausageFreePlate.GetComponent<ThePlateController>().DisableTrash = false;
			gameSoundController.GetComponent<GameSoundController> ().BunFillingSound ();

			getMeat = currentKekab_SausageFreePlate.transform.GetChild (0);
			StartCoroutine (gameController.GetComponent<TheGameController> ().animateProduct (getMeat.gameObject));
			DestroyStove ();
			currentKekab_SausageFreePlate.GetComponent<ThePlateController> ().ProductValue (transform.GetChild (0).GetComponent<TheProductController> ().coinValue);
		}
	}

	// Kekap istenilen aktif objeleri kontrol eden plate arratini fonksiyon
	void FindKekabFreeBun()
	{
		// Takes the first plate in array order with a bun but no filling; FindSausageFreeBun
		// applies the same rule to the H_Plate plates.
		for (int i = 0; i < allPlates.Length; i++) {
			if (!allPlates [i].GetComponent<ThePlateController> ().isKekabFull && allPlates [i].GetComponent<ThePlateController> ().isBunFull) {
				currentKekab_SausageFreePlate = allPlates [i];
				break;
			}
		}
	}
	void FindSausageFreeBun()
	{
		for (int i = 0; i < allHotDogPlates.Length; i++) {
			if (!allHotDogPlates [i].GetComponent<ThePlateController> ().isKekabFull && allHotDogPlates [i].GetComponent<ThePlateController> ().isBunFull) {
				currentKekab_SausageFreePlate = allHotDogPlates [i];
				break;
			}
		}
	}
	void FindDonutFreeTray(){
		// A tray is free only when both flags are false.
		for (int i = 0; i < allPlates.Length; i++) {
			if (!allPlates [i].GetComponent<ThePlateController> ().isBunFull && !allPlates [i].GetComponent<ThePlateController> ().isKekabFull) {
				currentKekab_SausageFreePlate = allPlates [i];
				break;
			}
		}
	}

	/// <summary>
	/// Update then runs AnimateBinProduct each frame until the product arrives.
	/// </summary>
	void MoveToTrash()
	{
		gameController.GetComponent<TheGameController> ().DestroyBurningPanel ();

		isBin = true;

		binAnimation.Play ();
		gameSoundController.GetComponent<GameSoundController> ().TrashBinSound ();

		// Under sub-goal 1 each trashed product counts through TrashLose.
		if (TheLevelManager._subGoals_ID == 1) {
			systemController.GetComponent<TheMainUISystem> ().TrashLose ();
		}
	}

	void AnimateBinProduct()
	{
		// Assigning the 2D MoveTowards result sets z to 0, and the next line makes it -0.1. At 30
		// units per second and 60 fps the step is 0.5, so a bin 3 units away takes 6 frames.
		transform.GetChild (0).transform.position = Vector2.MoveTowards (transform.GetChild (0).transform.position, binAnimation.transform.position, 30 * Time.deltaTime);
		transform.GetChild (0).transform.position = new Vector3 (transform.GetChild (0).transform.position.x, transform.GetChild (0).transform.position.y, transform.GetChild (0).transform.position.z - 0.1f);

		Vector2 kekabTarget = new Vector2 (transform.GetChild (0).transform.position.x, transform.GetChild (0).transform.position.y);
		Vector2 kekabBin = new Vector2 (binAnimation.transform.position.x, binAnimation.transform.position.y);

		// Arrival compares x and y only; MoveTowards lands exactly on the target once it is within
		// one step.
		if (transform.childCount > 0 && kekabTarget == kekabBin) {
			isBin = false;
			DestroyStove ();
		}
	}

	/// <summary>
	/// Maps the first child's timers onto the bar's _Cutoff as timer / 1.26 + 0.23, so a timer of
	/// 0.63 gives 0.73. Once _burningTiming exceeds 0, tempBurn keeps the cooking fill from
	/// returning.
	/// </summary>
	void ProcessTimeBar(int x = 0)
	{
		if (stoveProcessBar != null && transform.childCount > x) {
			// ürünün pişme süresine göre kodlanmıştır
			if (transform.GetChild (0).GetComponent<TheProductController> ()._processingTiming / 1.26f + 0.26f > 0.26f && !tempBurn) {
				stoveProcessBar.GetComponent<MeshRenderer> ().enabled = true;
				// processtiminge göre iamjın doluluk miktarı değişiyor
				stoveProcessBar.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				stoveProcessBar.gameObject.transform.GetChild (1).gameObject.SetActive (false);
				stoveProcessBar.GetComponent<MeshRenderer> ().material = barMaterials [0];
				stoveProcessBar.GetComponent<Renderer> ().material.SetFloat ("_Cutoff", transform.GetChild (0).GetComponent<TheProductController> ()._processingTiming / 1.26f + 0.23f);
			}
			if (transform.GetChild (0).GetComponent<TheProductController> ()._burningTiming / 1.26f + 0.26f > 0.26f && !tempFinish) {
				tempBurn = true;
				// process timing gidi gidi bitti iamj not show
				stoveProcessBar.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				// yanan buton show aç
				stoveProcessBar.gameObject.transform.GetChild (1).gameObject.SetActive (true);

				// Plays once per burn phase; tempBoostAnim clears when the burn ends or the
				// station empties.
				if (!tempBoostAnim && TheBoostActivator.isRapidActive) {
					stoveProcessBar.gameObject.transform.GetChild (2).GetComponent<Animator> ().Play ("RapidBoost");
					tempBoostAnim = true;
				}
					
				stoveProcessBar.GetComponent<MeshRenderer> ().material = barMaterials [1];
				stoveProcessBar.GetComponent<Renderer> ().material.SetFloat ("_Cutoff", transform.GetChild (0).GetComponent<TheProductController> ()._burningTiming / 1.26f + 0.23f);
			} 
			// The burn ends at a _burningTiming of about 0.995, where timer / 1.26 + 0.26 reaches
			// 1.05; both fills hide but the mesh stays enabled.
			if (transform.GetChild (0).GetComponent<TheProductController> ()._burningTiming / 1.26f + 0.26f >= 1.05f) {
				tempFinish = true;
				stoveProcessBar.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				stoveProcessBar.gameObject.transform.GetChild (1).gameObject.SetActive (false);
				tempBoostAnim = false;
			}
		} else if (stoveProcessBar != null && transform.childCount == x) {
			// tempBurn and tempFinish are not reset here, only in DestroyStove.
			stoveProcessBar.gameObject.transform.GetChild (0).gameObject.SetActive (false);
			stoveProcessBar.gameObject.transform.GetChild (1).gameObject.SetActive (false);
			stoveProcessBar.GetComponent<MeshRenderer> ().enabled = false;
			tempBoostAnim = false;
		}
	}

	bool tempFinish;
	bool tempBurn;
	bool tempBoostAnim;

	#region Temp Destroy

	/// <summary>
	/// Needs at least one child; isBin and isCustomer are not reset here.
	/// </summary>
	void DestroyStove()
	{
		isStoveFull = false;
		isOverburned = false;
		isProcessed = false;
		isProcessing = false;

		tempFinish = false;
		tempBurn = false;

		productValue = 0;
		Destroy (transform.GetChild (0).gameObject);
	}
	/// <summary>
	/// Sprite index = status offset (0 empty, 1 cooking, 2 burn) + 3 × (level − 1), with level 0
	/// counting as 1; Burn at level 2 gives 2 + 3 = 5.
	/// </summary>
	public void OvenStatusCondition(string status){
		switch (status) {
		case "Empty":
			// GetInt gives 0 for a missing key; a level outside 0 to 3 leaves the sprite
			// unchanged.
			if (PlayerPrefs.GetInt ("09_Oven_Level") == 1 || PlayerPrefs.GetInt ("09_Oven_Level") == 0) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [0];
			} else if (PlayerPrefs.GetInt ("09_Oven_Level") == 2) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [3];
			} else if (PlayerPrefs.GetInt ("09_Oven_Level") == 3) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [6];
			}
			break;
		case "Cooking":
			if (PlayerPrefs.GetInt ("09_Oven_Level") == 1 || PlayerPrefs.GetInt ("09_Oven_Level") == 0) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [1];
			} else if (PlayerPrefs.GetInt ("09_Oven_Level") == 2) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [4];
			} else if (PlayerPrefs.GetInt ("09_Oven_Level") == 3) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [7];
			}
			break;
		case "Burn":
			if (PlayerPrefs.GetInt ("09_Oven_Level") == 1 || PlayerPrefs.GetInt ("09_Oven_Level") == 0) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [2];
			} else if (PlayerPrefs.GetInt ("09_Oven_Level") == 2) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [5];
			} else if (PlayerPrefs.GetInt ("09_Oven_Level") == 3) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = OvenStatusSprites [8];
			}
			break;
		default:
			print ("Error in Oven Status Condition Sprites");
			break;
		}

	}

	#endregion

	#region Pizza Game Methods

	public GameObject[] availableCustomers;
	public GameObject correctCustomer;
	float coinPercent;

	/// <summary>
	/// Collects each customer whose CheckOrder accepts this pizza. If any does, the first seated,
	/// unserved customer only triggers the choice, and the target is TheGameController.lowest.
	/// Otherwise the pizza stays in the oven.
	/// </summary>
	void CustomerPizzaDelivery(){
		availableCustomers = GameObject.FindGameObjectsWithTag ("Customer");
		if (availableCustomers.Length > 0) {
			
			for (int i = 0; i < availableCustomers.Length; i++) {
				if(availableCustomers [i].GetComponent<TheCustomerController> ().CheckOrder (transform.GetChild(0).GetComponent<TheProductController>().productID)){
					gameController.GetComponent<TheGameController> ().requiredCustomer.Add (availableCustomers [i]);
				}
			}
			if (gameController.GetComponent<TheGameController> ().requiredCustomer.Count > 0) {
				for (int i = 0; i < availableCustomers.Length; i++) {
					if (availableCustomers [i].GetComponent<TheCustomerController> ().isOnSeat && !availableCustomers [i].GetComponent<TheCustomerController> ().isCustomerGetProduct) {
						gameController.GetComponent<TheGameController> ().customerBasedOnWaitingTime ();

						correctCustomer = gameController.GetComponent<TheGameController> ().lowest;

						gameController.GetComponent<TheGameController> ().requiredCustomer.Clear ();

						// Set before GetOneProduct, so delivery is flagged whether or not that
						// call returns true.
						isCustomer = true;
						if (correctCustomer.GetComponent<TheCustomerController> ().GetOneProduct (transform.GetChild (0).GetComponent<TheProductController> ().productID)) {
							// Retagging drops this customer from later Customer searches.
							correctCustomer.tag = "Peoples";
							correctCustomer.GetComponent<TheCustomerController> ().isCustomerGetProduct = true;
						}

						gameSoundController.GetComponent<GameSoundController> ().ProductDeliverySound ();

						OvenStatusCondition ("Empty");
						break;
					}
				}
			}
			// Cleared on every path so the next serve starts with an empty list.
			gameController.GetComponent<TheGameController> ().requiredCustomer.Clear ();
		} else {
			print ("Nocustomer");
		}
	}

	/// <summary>
	/// On arrival GoalScore must run before DestroyStove, which zeroes productValue.
	/// </summary>
	void AnimatePlateDelivery()
	{
		transform.GetChild (0).transform.position = Vector2.MoveTowards (transform.GetChild (0).transform.position, correctCustomer.transform.position, 30 * Time.deltaTime);
		transform.GetChild (0).transform.position = new Vector3 (transform.GetChild (0).transform.position.x, transform.GetChild (0).transform.position.y, transform.GetChild (0).transform.position.z - 0.1f);

		Vector2 productTarget = new Vector2 (transform.GetChild (0).transform.position.x, transform.GetChild (0).transform.position.y);
		Vector2 customerPos = new Vector2 (correctCustomer.transform.position.x, correctCustomer.transform.position.y);

		if (transform.childCount > 0 && productTarget == customerPos) {
			isCustomer = false;
			correctCustomer.GetComponent<TheCustomerController> ().CorrectOrder (transform.GetChild(0).GetComponent<TheProductController>().productID);
			GoalScore ();
			DestroyStove ();
		}
	}
	void GoalScore()
	{
		// special price
		if (TheBoostActivator.isRockLightActive) {
			coinPercent = productValue;
			// The tip is 15% truncated to an int: 20 gives 3 coins (total 23), while 6 gives 0.9
			// and no tip.
			coinPercent = (coinPercent / 100f) * 15f;
			print ((int)coinPercent + " Coin Tip");
			if (coinPercent >= 1) {
				productValue += (int)coinPercent;
				correctCustomer.transform.GetChild (2).GetChild (0).GetComponent<TextMesh> ().text = "+" + (int)coinPercent;
				correctCustomer.transform.GetChild (2).GetComponent<Animator> ().Play ("CoinTip");
			}
		}

		// if main goal is coin
		if (TheLevelManager._mainGoals_ID == 1) {
			// Goal 1 passes true; goals 2 and 3 pass false, and goal 3 also adds a dish; any other
			// id still refreshes the UI.
			systemController.GetComponent<TheMainUISystem> ().CoinCounter (productValue, true);
		}
		// if main goal is dish
		else if (TheLevelManager._mainGoals_ID == 2) {
			systemController.GetComponent<TheMainUISystem> ().CoinCounter (productValue, false);
		}
		// if main goal is productCreate
		else if (TheLevelManager._mainGoals_ID == 3) {
			systemController.GetComponent<TheMainUISystem> ().CoinCounter (productValue, false);
			systemController.GetComponent<TheMainUISystem> ().DishesCount (1);
		}
		systemController.GetComponent<TheMainUISystem> ().MainGoalUI ();
	}

	/// <summary>
	/// Only DestroyStove resets the sum.
	/// </summary>
	public void FullProductValue(int value){
		productValue += value;
	}

	#endregion
}

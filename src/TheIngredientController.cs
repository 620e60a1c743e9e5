/*
 * Turns a tap on a kitchen ingredient into a change on a plate, stove, fryer or pizza pan, for the
 * burger, hotdog, donut and pizza ingredients. Awake picks the product prefab and the look for
 * this ingredient from its saved upgrade level. Start finds the tagged stations and stores one of
 * each kind in static fields that every ingredient instance shares. Each frame managePlayerTouch
 * casts a ray on a new click; when the hit object is this ingredient, it sends the tap to
 * MoveToStove_Fryer if needProcess is set, or to IngredientToPlate otherwise. Those methods check
 * tutorial flags in PlayerPrefs and the fill flags on ThePlateController, TheStoveController or
 * ThePanController, then place or restyle the product and set the fill flag. A Free* scan then
 * moves the shared target on to the next station that can still take the ingredient.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One instance sits on each ingredient object in a scene. Every branch below selects its behaviour
/// by comparing gameObject.name with a literal such as "Ingredient_Bun". An object whose name
/// matches none of them reacts to taps only with the coin lookup and does nothing else.
/// </summary>
public class TheIngredientController : MonoBehaviour {
	/// <summary>
	/// Set in the inspector. When true, a tap goes to MoveToStove_Fryer, which has branches for
	/// Ingredient_Kebab, Ingredient_Sausage and Ingredient_Donut. When false, the tap goes to
	/// IngredientToPlate, and the coin value is read first.
	/// </summary>
	public bool needProcess;
	/// <summary>
	/// Used only in the BurgerGame branch of CheckUpgradeIngredient, indexed by upgrade level minus
	/// one: level 1 reads entry 0 and level 3 reads entry 2. It needs three entries once the
	/// ingredient can reach level 3.
	/// </summary>
	public Material[] ingredientUpgradesMaterial;
	/// <summary>
	/// Used in DonutGame and PizzaGame instead of the material array. A missing key, a stored 0 and
	/// level 1 all read entry 0; levels 2 and 3 read entries 1 and 2.
	/// </summary>
	public Sprite[] ingredientUpgradesSprite;
	/// <summary>
	/// The prefix of the PlayerPrefs key "&lt;ingredientName&gt;_Level", which holds this
	/// ingredient's upgrade level. It is separate from gameObject.name, which is what tap handling
	/// and branch selection compare.
	/// </summary>
	public string ingredientName;
	
	/// <summary>
	/// The object that is cloned, or whose sprites are read, when this ingredient is used.
	/// CheckUpgradeIngredient overwrites it in Awake from allProductfromthisIngredient. The
	/// inspector value therefore only survives when no level branch matches, for example a stored
	/// burger level of 4.
	/// </summary>
	public GameObject productFromThisIngredient;
	/// <summary>
	/// Fifteen extra product slots, filled only in PizzaGame and only when
	/// allProductfromthisIngredient has more than three entries. Slot k (A = 0 … O = 14) takes
	/// index 3 + 3k + (level − 1). At level 2, A is index 4 and O is 3 + 42 + 1 = 46. The vegetable
	/// toppings read these slots to pick the product for one combination of main topping and other
	/// vegetables.
	/// </summary>
	GameObject productFromThisIngredientA,productFromThisIngredientB,
	productFromThisIngredientC,productFromThisIngredientD,productFromThisIngredientE,productFromThisIngredientF,
	productFromThisIngredientG,productFromThisIngredientH,productFromThisIngredientI,productFromThisIngredientJ,
	productFromThisIngredientK,productFromThisIngredientL,productFromThisIngredientM,productFromThisIngredientN,productFromThisIngredientO;
	
	/// <summary>
	/// Entries 0 to 2 hold the product for levels 1 to 3. In PizzaGame, entries from 3 on are the
	/// lettered slots in groups of three, one entry per level. A list longer than three entries
	/// must therefore reach index 47 for a level-3 ingredient.
	/// </summary>
	public GameObject[] allProductfromthisIngredient;
	
	/// <summary>
	/// Outside PizzaGame, Start replaces this with every object tagged Plate, and the burger and
	/// donut scans walk it. They keep the order FindGameObjectsWithTag returned, and the first
	/// plate that fits becomes servePlate.
	/// </summary>
	[SerializeField] private GameObject[] allPlates;	
	/// <summary>
	/// Static, so there is one value for all ingredient instances. The plate chosen by one
	/// ingredient's scan is where the next ingredient's scan starts from, and each instance's Start
	/// assigns it again.
	/// </summary>
	public static GameObject servePlate;
	
	/// <summary>
	/// Filled from the Stove tag outside PizzaGame. FreeKebabStove scans it for the first stove
	/// whose TheStoveController.isStoveFull is false.
	/// </summary>
	[SerializeField] private GameObject[] allStoves;
	/// <summary>
	/// The stove the next kebab goes to. It is shared by all instances and moved only by
	/// FreeKebabStove.
	/// </summary>
	public static GameObject currentStove;
	
	/// <summary>
	/// Filled from the Fryer tag outside PizzaGame. Fryers carry TheStoveController as well, so the
	/// same isStoveFull flag marks them as taken.
	/// </summary>
	[SerializeField] private  GameObject[] allFryers;
	/// <summary>
	/// The fryer the next donut goes to. FreeDonutFryer moves it.
	/// </summary>
	public static GameObject currentFryer;
	
	/// <summary>
	/// Filled from the H_Plate tag. It is kept apart from allPlates so that the hotdog scans never
	/// pick a burger or donut plate.
	/// </summary>
	[SerializeField] private GameObject[] allHotdog_Plates;
	/// <summary>
	/// The hotdog plate that the long bun and the ketchup act on. FreeHotDogPlate and
	/// FreeHotDogKetchupPlate move it.
	/// </summary>
	public static GameObject hotdogPlate;
	
	/// <summary>
	/// Filled from the S_Stove tag. FreeSausageStove scans it for a stove without a sausage.
	/// </summary>
	[SerializeField] private GameObject[] allSausage_Stoves;
	/// <summary>
	/// The stove the next sausage goes to.
	/// </summary>
	public static GameObject sausageStove;
	
	/// <summary>
	/// Assigned only in PizzaGame, from the Pan tag. There is one pan and no scan: every pizza
	/// branch reads its ThePanController flags and restyles its first child.
	/// </summary>
	public static GameObject pizzaPan;
	
	/// <summary>
	/// Set in managePlayerTouch just before IngredientToPlate runs, then handed to ProductValue on
	/// whichever plate or pan receives the ingredient.
	/// </summary>
	private int _coinValue;
	/// <summary>
	/// Found by the GameController tag in Start. Every branch that animates a tap dereferences it,
	/// so the scene needs such an object carrying TheGameController.
	/// </summary>
	private GameObject gameController;
	/// <summary>
	/// Found by the GameSound tag in Start. The placing branches call GameSoundController methods
	/// on it for the plate, frying, ketchup and topping sounds.
	/// </summary>
	private GameObject gameSoundController;
	
	public static bool isBunClicked_Tut;

	// Use this for initialization
	void Awake(){
		// Runs in Awake, so productFromThisIngredient and the lettered slots are settled before
		// this object's Start or first Update. It reads only PlayerPrefs and this object's own
		// renderer, so no other object has to be set up first.
		CheckUpgradeIngredient();
	}
	
	/// <summary>
	/// Every ingredient instance runs this and overwrites the static targets with the same tag
	/// lookups. In PizzaGame only the pan is looked up; the plate, stove and fryer arrays keep
	/// their inspector contents there, and the static station fields keep whatever they last held.
	/// </summary>
	void Start () {
		// Scene names select the mode here and in CheckUpgradeIngredient. PizzaGame uses the pan;
		// every other scene uses plates, stoves and fryers.
		if (SceneManager.GetActiveScene ().name != "PizzaGame") {
			allPlates = GameObject.FindGameObjectsWithTag("Plate");
			// FindGameObjectWithTag returns one tagged object, which need not be the first entry
			// of the array just found. Each placing branch runs its Free* scan before testing the
			// target, so this starting value is replaced whenever any plate fits.
			servePlate = GameObject.FindGameObjectWithTag("Plate");
			
			allStoves = GameObject.FindGameObjectsWithTag("Stove");
			currentStove = GameObject.FindGameObjectWithTag("Stove");
			
			allFryers = GameObject.FindGameObjectsWithTag("Fryer");
			currentFryer = GameObject.FindGameObjectWithTag("Fryer");
			
			allHotdog_Plates = GameObject.FindGameObjectsWithTag("H_Plate");
			hotdogPlate = GameObject.FindGameObjectWithTag("H_Plate");
			
			allSausage_Stoves = GameObject.FindGameObjectsWithTag("S_Stove");
			sausageStove = GameObject.FindGameObjectWithTag("S_Stove");
		} else {
			// The only station looked up in PizzaGame. The pizza branches use no array of pans.
			pizzaPan = GameObject.FindGameObjectWithTag("Pan");
		}
		// Looked up in every scene, including PizzaGame, because the pizza branches also animate
		// through TheGameController.
		gameController = GameObject.FindGameObjectWithTag("GameController");
		gameSoundController = GameObject.FindGameObjectWithTag("GameSound");
	}
	
	/// <summary>
	/// Chooses the upgraded product and look from "&lt;ingredientName&gt;_Level". BurgerGame swaps
	/// a 3D material, and its first read defaults to 1, so a missing key counts as level 1.
	/// DonutGame and PizzaGame swap a sprite; there a missing key reads 0, and a separate first
	/// test treats 0 like level 1. Example: a stored level of 2 in DonutGame fails the level-0
	/// test, fails == 1, and takes sprite and product index 1.
	/// </summary>
	void CheckUpgradeIngredient(){
		if (SceneManager.GetActiveScene ().name == "BurgerGame") {
			// The default of 1 sends a missing key into this branch. The later reads have no
			// default, so they only ever see stored values of 2 or 3.
			if (PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
				GetComponent<Renderer> ().material = ingredientUpgradesMaterial [0];
				productFromThisIngredient = allProductfromthisIngredient [0];
			} else if (PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
				GetComponent<Renderer> ().material = ingredientUpgradesMaterial [1];
				productFromThisIngredient = allProductfromthisIngredient [1];
			} else if (PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
				// Level 3 sets the product before the material; the order makes no difference,
				// since the two assignments are independent.
				productFromThisIngredient = allProductfromthisIngredient [2];
				GetComponent<Renderer> ().material = ingredientUpgradesMaterial [2];
			}
		} else if (SceneManager.GetActiveScene ().name == "DonutGame") {
			// This is a separate if, not part of the chain below. A missing key, read as 0, is
			// handled here and then fails the 1/2/3 chain, so levels 0 and 1 end on the same index
			// 0. Any other stored value, such as 4, leaves the inspector values in place.
			if (PlayerPrefs.GetInt(ingredientName + "_Level", 0) == 0) {
				GetComponent<SpriteRenderer>().sprite = ingredientUpgradesSprite[0];
				productFromThisIngredient = allProductfromthisIngredient[0];
			}
			// Covers a stored 1. It repeats the level-0 assignments because the test above only
			// catches 0.
			if (PlayerPrefs.GetInt (ingredientName + "_Level") == 1) {
				GetComponent<SpriteRenderer> ().sprite = ingredientUpgradesSprite [0];
				productFromThisIngredient = allProductfromthisIngredient [0];
			} else if (PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
				GetComponent<SpriteRenderer> ().sprite = ingredientUpgradesSprite [1];
				productFromThisIngredient = allProductfromthisIngredient [1];
			} else if (PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
				GetComponent<SpriteRenderer> ().sprite = ingredientUpgradesSprite [2];
				productFromThisIngredient = allProductfromthisIngredient [2];
			}
		} else if (SceneManager.GetActiveScene ().name == "PizzaGame") {
			// Same two-step pattern as DonutGame, with the lettered pizza slots filled as well.
			// Level 0 (or a missing key) and level 1 give identical results.
			if (PlayerPrefs.GetInt(ingredientName + "_Level", 0) == 0) {
				GetComponent<SpriteRenderer>().sprite = ingredientUpgradesSprite[0];
				productFromThisIngredient = allProductfromthisIngredient[0];
				// The length test separates simple pizza ingredients, which list three products
				// (one per level), from the vegetable toppings, whose list also carries the
				// lettered combination slots. A list with more than three entries is read here up
				// to index 45, so it must hold at least 46.
				if(allProductfromthisIngredient.Length > 3) {
					// Levels 0 and 1 take the first entry of each group of three: A = 3, B = 6, C
					// = 9 and so on up to O = 45.
					productFromThisIngredientA = allProductfromthisIngredient [3];
					productFromThisIngredientB = allProductfromthisIngredient [6];

					productFromThisIngredientC = allProductfromthisIngredient [9];
					productFromThisIngredientD = allProductfromthisIngredient [12];
					productFromThisIngredientE = allProductfromthisIngredient [15];
					productFromThisIngredientF = allProductfromthisIngredient [18];
					productFromThisIngredientG = allProductfromthisIngredient [21];
					productFromThisIngredientH = allProductfromthisIngredient [24];
					productFromThisIngredientI = allProductfromthisIngredient [27];
					productFromThisIngredientJ = allProductfromthisIngredient [30];
					productFromThisIngredientK = allProductfromthisIngredient [33];
					productFromThisIngredientL = allProductfromthisIngredient [36];
					productFromThisIngredientM = allProductfromthisIngredient [39];
					productFromThisIngredientN = allProductfromthisIngredient [42];
					productFromThisIngredientO = allProductfromthisIngredient [45];
				}
			}
			// A stored 1 gives the same picks as level 0, using the first entry of every group.
			if (PlayerPrefs.GetInt (ingredientName + "_Level") == 1) {
				GetComponent<SpriteRenderer> ().sprite = ingredientUpgradesSprite [0];
				productFromThisIngredient = allProductfromthisIngredient [0];
				if (allProductfromthisIngredient.Length > 3) {
					productFromThisIngredientA = allProductfromthisIngredient [3];
					productFromThisIngredientB = allProductfromthisIngredient [6];

					productFromThisIngredientC = allProductfromthisIngredient [9];
					productFromThisIngredientD = allProductfromthisIngredient [12];
					productFromThisIngredientE = allProductfromthisIngredient [15];
					productFromThisIngredientF = allProductfromthisIngredient [18];
					productFromThisIngredientG = allProductfromthisIngredient [21];
					productFromThisIngredientH = allProductfromthisIngredient [24];
					productFromThisIngredientI = allProductfromthisIngredient [27];
					productFromThisIngredientJ = allProductfromthisIngredient [30];
					productFromThisIngredientK = allProductfromthisIngredient [33];
					productFromThisIngredientL = allProductfromthisIngredient [36];
					productFromThisIngredientM = allProductfromthisIngredient [39];
					productFromThisIngredientN = allProductfromthisIngredient [42];
					productFromThisIngredientO = allProductfromthisIngredient [45];
				}
			} else if (PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
				GetComponent<SpriteRenderer> ().sprite = ingredientUpgradesSprite [1];
				productFromThisIngredient = allProductfromthisIngredient [1];
				if (allProductfromthisIngredient.Length > 3) {
					// Level 2 shifts every slot one place inside its group: A = 4, B = 7, … O =
					// 46.
					productFromThisIngredientA = allProductfromthisIngredient [4];
					productFromThisIngredientB = allProductfromthisIngredient [7];
					
					productFromThisIngredientC = allProductfromthisIngredient [10];
					productFromThisIngredientD = allProductfromthisIngredient [13];
					productFromThisIngredientE = allProductfromthisIngredient [16];
					productFromThisIngredientF = allProductfromthisIngredient [19];
					productFromThisIngredientG = allProductfromthisIngredient [22];
					productFromThisIngredientH = allProductfromthisIngredient [25];
					productFromThisIngredientI = allProductfromthisIngredient [28];
					productFromThisIngredientJ = allProductfromthisIngredient [31];
					productFromThisIngredientK = allProductfromthisIngredient [34];
					productFromThisIngredientL = allProductfromthisIngredient [37];
					productFromThisIngredientM = allProductfromthisIngredient [40];
					productFromThisIngredientN = allProductfromthisIngredient [43];
					productFromThisIngredientO = allProductfromthisIngredient [46];
				}
			} else if (PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
				GetComponent<SpriteRenderer> ().sprite = ingredientUpgradesSprite [2];
				productFromThisIngredient = allProductfromthisIngredient [2];
				if (allProductfromthisIngredient.Length > 3) {
					// Level 3 takes the last entry of each group: A = 5, … O = 47. A combination
					// list therefore needs 48 entries once an ingredient reaches level 3.
					productFromThisIngredientA = allProductfromthisIngredient [5];
					productFromThisIngredientB = allProductfromthisIngredient [8];
					
					productFromThisIngredientC = allProductfromthisIngredient [11];
					productFromThisIngredientD = allProductfromthisIngredient [14];
					productFromThisIngredientE = allProductfromthisIngredient [17];
					productFromThisIngredientF = allProductfromthisIngredient [20];
					productFromThisIngredientG = allProductfromthisIngredient [23];
					productFromThisIngredientH = allProductfromthisIngredient [26];
					productFromThisIngredientI = allProductfromthisIngredient [29];
					productFromThisIngredientJ = allProductfromthisIngredient [32];
					productFromThisIngredientK = allProductfromthisIngredient [35];
					productFromThisIngredientL = allProductfromthisIngredient [38];
					productFromThisIngredientM = allProductfromthisIngredient [41];
					productFromThisIngredientN = allProductfromthisIngredient [44];
					productFromThisIngredientO = allProductfromthisIngredient [47];
				}
			}
		}
	}
	
	/// <summary>
	/// Input is polled every frame on every ingredient instance. Each instance casts its own ray,
	/// and only the one whose name matches the hit object acts.
	/// </summary>
	void Update () {

		managePlayerTouch ();
	}
	
	/// <summary>
	/// Kept as fields and reused. ray is only rebuilt on the frame the button goes down; on other
	/// frames the method returns before the raycast.
	/// </summary>
	Ray ray; RaycastHit hitInfo;
	
	/// <summary>
	/// The single input path for ingredients. A new click becomes a physics ray, and the hit object
	/// is matched to this ingredient by tag and name. The tap is then routed by needProcess, and
	/// nothing happens while the game is paused.
	/// </summary>
	void managePlayerTouch(){
		// GetMouseButtonDown(0) is true only on the frame the primary button goes down, so holding
		// it does not repeat the action.
		if (Input.GetMouseButtonDown(0)) {
			// Camera.main is the camera tagged MainCamera. The ray starts there and passes through
			// the click's screen position.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		} else return;
		
		// Physics.Raycast returns the nearest collider along the ray. This is why the copies
		// placed on plates and stoves below have their BoxCollider turned off: otherwise they
		// could be the object hit.
		if (Physics.Raycast(ray, out hitInfo)) {
			// While TheMainUISystem.isPause is set, the click is consumed without effect, and no
			// coin value is read.
			if(!TheMainUISystem.isPause){
				GameObject touchedObject = hitInfo.transform.gameObject;
				// Matching the name as well as the Ingredient tag lets every instance test the
				// same hit: only the instance whose gameObject.name equals the hit object's name
				// acts. Two scene ingredients sharing a name would both act on one tap.
				if(touchedObject.tag == "Ingredient" && touchedObject.name == gameObject.name){
					// Cooked ingredients skip the coin lookup. Only plated ingredients pass a
					// value to ProductValue.
					if(needProcess){
						IngredientNeedProcess();
					} else {			
						// The key is the product's name followed by "(Clone)_Coin". Unity gives
						// copies made by Instantiate the "(Clone)" suffix. PlayerPrefs.GetInt
						// returns 0 for an absent key, so such a product adds 0. The key is read
						// again on each tap.
						_coinValue = PlayerPrefs.GetInt(productFromThisIngredient.name + "(Clone)_Coin");
						IngredientToPlate();
					}
				}
			}
		}
	}
	
	void ClickColor(GameObject obj){
		
	}

	/// <summary>
	/// Dispatches on gameObject.name to one block per ingredient. Most blocks follow the same
	/// pattern: a tutorial gate, a tap animation, a scan for the first suitable target, a re-check
	/// of that target, then the change itself. The change sets productID and the material or
	/// sprite, passes _coinValue to ProductValue, sets the fill flag and rescans. Because the flag
	/// is set inside the block, a tap with no suitable target left only plays the animation.
	/// </summary>
	void IngredientToPlate (){
		/* Burger */
		if (gameObject.name == "Ingredient_Bun"){
			// Blocks the bun while GameTutorial is not "Done" or any of the three sub-tutorial
			// flags reads "Active", unless TutClick is 2. Example: GameTutorial "Done" with no
			// flag active lets the bun through; while the tutorial runs, the bun only works at
			// TutClick 2.
			if((PlayerPrefs.GetString("GameTutorial") != "Done" || PlayerPrefs.GetString("GameTutorial_K") == "Active"
			    || PlayerPrefs.GetString("GameTutorial_C") == "Active" || PlayerPrefs.GetString("GameTutorial_T") == "Active") 
			   && PlayerPrefs.GetInt("TutClick") != 2) return;
			// The colour animation starts before any plate is checked, so the tap feedback plays
			// even when every plate already holds a bun.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
			
			// Points servePlate at the first plate without a bun. If every plate has one,
			// servePlate keeps its last value; that plate also has a bun, so the test below fails
			// and nothing is placed.
			FreeBurgerPlate();
			
			// Re-checks the chosen plate, because the scan above may have found nothing and left
			// servePlate on a full plate.
			if(gameObject.name == "Ingredient_Bun" && !servePlate.GetComponent<ThePlateController>().isBunFull){
				// DisableTrash is cleared on every plate or pan that receives something; each
				// placing branch below does the same.
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// The copy starts one unit lower on z than the ingredient, with rotation (90, 180,
				// 0). Its parent, scale and position are set in the next steps.
				GameObject lowerHalfBun = Instantiate(productFromThisIngredient, transform.position + new Vector3(0, 0, -1), Quaternion.Euler(90,180,0));
				ClickColor(lowerHalfBun);
				// Once parented, the bun moves with the plate. The later topping branches restyle
				// the plate's first child, transform.GetChild(0), as the product being built.
				lowerHalfBun.transform.parent = servePlate.transform;
				// With its collider off, the copy cannot be the object hit by the raycast in
				// managePlayerTouch, even though it now carries the ingredient's name.
				lowerHalfBun.GetComponent<BoxCollider>().enabled = false;
				// The copy is named exactly like the ingredient, without Unity's "(Clone)" suffix.
				lowerHalfBun.name = gameObject.name;
				// Set after parenting, so this scale is relative to the plate's own scale.
				lowerHalfBun.transform.localScale =  new Vector3(0.632413411f, 1f, 1f);
				// transform.position is in world space, so the bun lands at the plate's world
				// position plus (0.04, 0.31, −0.01), whatever the plate's scale.
				lowerHalfBun.transform.position = new Vector3(servePlate.transform.position.x + 0.04f, servePlate.transform.position.y + 0.31f, servePlate.transform.position.z-0.01f);

				// The placement animation runs as a coroutine on this ingredient, so it stops if
				// this ingredient object is disabled or destroyed.
				StartCoroutine(gameController.GetComponent<TheGameController>().animateProduct(lowerHalfBun));
				// Adds the coin value read for this tap to the plate through
				// ThePlateController.ProductValue.
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Must be set before FreeBurgerPlate below, which would otherwise pick this same
				// plate again.
				servePlate.GetComponent<ThePlateController>().isBunFull = true;
				// The sound plays only when a bun was actually placed, unlike the tap animation
				// above.
				gameSoundController.GetComponent<GameSoundController>().PlatePlacementSound();
				FreeBurgerPlate();
				// Started after every successful bun placement, not only while the tutorial runs.
				StartCoroutine(gameController.GetComponent<TheGameController>().GameTutorial01());
			}
		}
		/* Hotdog */
		if (gameObject.name == "Ingredient_LongBun"){
			// Same gate as the bun but without the TutClick exception. The long bun does nothing
			// until GameTutorial is "Done" and no sub-tutorial flag reads "Active".
			if(PlayerPrefs.GetString("GameTutorial") != "Done" || PlayerPrefs.GetString("GameTutorial_K") == "Active"
			   || PlayerPrefs.GetString("GameTutorial_C") == "Active" || PlayerPrefs.GetString("GameTutorial_T") == "Active") return;
			// As with the burger bun, the tap animation plays before any hotdog plate is checked.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
			
			// Points hotdogPlate at the first hotdog plate without a bun. If none is free, it
			// keeps a plate that already has one, and the test below fails.
			FreeHotDogPlate();
			
			// The same re-check as the burger bun, against the hotdog plate.
			if(gameObject.name == "Ingredient_LongBun" && !hotdogPlate.GetComponent<ThePlateController>().isBunFull){
				hotdogPlate.GetComponent<ThePlateController>().DisableTrash = false;
				// Mirrors the burger bun on hotdogPlate, with its own scale and offsets: collider
				// off, named like the ingredient, placed relative to the plate's world position.
				GameObject lowerHalfBun = Instantiate(productFromThisIngredient, transform.position + new Vector3(0, 0, -1), Quaternion.Euler(90,180,0));
				lowerHalfBun.transform.parent = hotdogPlate.transform;
				lowerHalfBun.GetComponent<BoxCollider>().enabled = false;
				lowerHalfBun.name = gameObject.name;
				// The scale is relative to the hotdog plate after parenting. The position is
				// world-space: the plate plus (0.02, 0.2, −0.01).
				lowerHalfBun.transform.localScale =  new Vector3(0.6685929f, 0.8772302f, 0.8772302f);
				lowerHalfBun.transform.position = new Vector3(hotdogPlate.transform.position.x + 0.02f, hotdogPlate.transform.position.y + 0.2f, hotdogPlate.transform.position.z-0.01f);
				StartCoroutine(gameController.GetComponent<TheGameController>().animateProduct(lowerHalfBun));
				hotdogPlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Set before FreeHotDogPlate, so the rescan moves hotdogPlate on to the next plate
				// without a bun. With none left, it stays here and the isBunFull test blocks the
				// next tap.
				hotdogPlate.GetComponent<ThePlateController>().isBunFull = true;
				gameSoundController.GetComponent<GameSoundController>().PlatePlacementSound();
				FreeHotDogPlate();
			}
		}
		// Ketchup is gated like the long bun: nothing happens until GameTutorial is "Done" and no
		// sub-tutorial flag is active.
		if (gameObject.name == "Ingredient_Ketchup"){
			if(PlayerPrefs.GetString("GameTutorial") != "Done" || PlayerPrefs.GetString("GameTutorial_K") == "Active"
			   || PlayerPrefs.GetString("GameTutorial_C") == "Active" || PlayerPrefs.GetString("GameTutorial_T") == "Active") return;
			// Ketchup plays animateIngredient rather than the colour animation used by the buns.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			
			// Picks the first hotdog plate that has isKekabFull set and no topping A. If none
			// fits, hotdogPlate keeps a plate that fails the same test below, so nothing changes.
			FreeHotDogKetchupPlate();
			
			// Needs isKekabFull already set on the plate and topping A still free, so ketchup goes
			// on only once per hotdog.
			if(gameObject.name == "Ingredient_Ketchup" && hotdogPlate.GetComponent<ThePlateController>().isKekabFull && !hotdogPlate.GetComponent<ThePlateController>().isTopping_A_Full){
				gameSoundController.GetComponent<GameSoundController>().KetchupSound();
				hotdogPlate.GetComponent<ThePlateController>().DisableTrash = false;
				// Restyles the existing first child in place instead of adding an object. The
				// product's productID becomes 6.
				hotdogPlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 6;
				
				// The ketchup look is stage 2 of the product's own productStages, so that array
				// needs at least three entries.
				Material ketchupMaterial = hotdogPlate.transform.GetChild(0).GetComponent<TheProductController>().productStages[2];
				hotdogPlate.transform.GetChild(0).GetComponent<Renderer>().material = ketchupMaterial;
				
				// The ketchup's coin value is added to the same plate as the bun's.
				hotdogPlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Topping A now blocks a second ketchup on this plate, and the rescan moves on to
				// the next plate that fits.
				hotdogPlate.GetComponent<ThePlateController>().isTopping_A_Full = true;
				FreeHotDogKetchupPlate();
			}
		}
		
		/* Burger */		
		if (gameObject.name == "Ingredient_Tomato"){
			// Tomato and cheese have no tutorial exceptions: they work only once GameTutorial
			// reads "Done".
			if(PlayerPrefs.GetString("GameTutorial") != "Done") return;
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			// The scan runs before the test, so the tomato goes to the first plate that has
			// isKekabFull and no topping A, whether or not cheese is on.
			FreeBurgerTomatoPlate();
			
			// Tomato needs topping A free. On a plate without cheese it gives productID 7 with
			// stage 2. With cheese (topping B) already on, the else branch gives the combined 9
			// with stage 4. Cheese first gives 8 then 9; tomato first gives 7 then 9.
			if(gameObject.name == "Ingredient_Tomato" && servePlate.GetComponent<ThePlateController>().isKekabFull && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full
			   && !servePlate.GetComponent<ThePlateController>().isTopping_A_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 7;
				
				// The plate's first child must carry TheProductController with at least five
				// productStages, since the two tomato cases read stages 2 and 4.
				Material tomatoMaterial = servePlate.transform.GetChild(0).GetComponent<TheProductController>().productStages[2];
				servePlate.transform.GetChild(0).GetComponent<Renderer>().material = tomatoMaterial;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Setting topping A stops a second tomato here and steers a later cheese tap into
				// its combined case.
				servePlate.GetComponent<ThePlateController>().isTopping_A_Full = true;
				FreeBurgerTomatoPlate();
			}
			else if(gameObject.name == "Ingredient_Tomato" && servePlate.GetComponent<ThePlateController>().isKekabFull && servePlate.GetComponent<ThePlateController>().isTopping_B_Full
			        && !servePlate.GetComponent<ThePlateController>().isTopping_A_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// Both toppings now sit on this product, so this plate is no longer picked by
				// FreeBurgerTomatoPlate or FreeBurgerCheesePlate.
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 9;
				
				Material tomatoCheeseMaterial = servePlate.transform.GetChild(0).GetComponent<TheProductController>().productStages[4];
				servePlate.transform.GetChild(0).GetComponent<Renderer>().material = tomatoCheeseMaterial;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				servePlate.GetComponent<ThePlateController>().isTopping_A_Full = true;
				FreeBurgerTomatoPlate();
			}
		}
		// Cheese mirrors the tomato with the roles swapped: it fills topping B, and its second
		// case applies when topping A is already on.
		if (gameObject.name == "Ingredient_Cheese"){
			// Same gate as the tomato: GameTutorial must read "Done".
			if(PlayerPrefs.GetString("GameTutorial") != "Done") return;
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			// FreeBurgerCheesePlate accepts the first plate with isKekabFull set and topping B
			// free, whatever topping A holds. The branch taken below then depends on topping A.
			FreeBurgerCheesePlate();
			
			// Neither topping is on yet, so this is the cheese-only case.
			if(gameObject.name == "Ingredient_Cheese" && servePlate.GetComponent<ThePlateController>().isKekabFull && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full
			   && !servePlate.GetComponent<ThePlateController>().isTopping_A_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 8;

				// Cheese alone uses stage 3, between the tomato-only stage 2 and the combined
				// stage 4.
				Material cheeseMaterial = servePlate.transform.GetChild(0).GetComponent<TheProductController>().productStages[3];
				servePlate.transform.GetChild(0).GetComponent<Renderer>().material = cheeseMaterial;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Topping B blocks a second cheese, and the tomato branch's combined case will
				// apply next.
				servePlate.GetComponent<ThePlateController>().isTopping_B_Full = true;
				FreeBurgerCheesePlate();
			} else if(gameObject.name == "Ingredient_Cheese" && servePlate.GetComponent<ThePlateController>().isKekabFull
			          && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full && servePlate.GetComponent<ThePlateController>().isTopping_A_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// Tomato is already on, so the product moves to the combined ID and look that the
				// tomato branch also produces.
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 9;

				Material cheeseTomatoMaterial = servePlate.transform.GetChild(0).GetComponent<TheProductController>().productStages[4];
				servePlate.transform.GetChild(0).GetComponent<Renderer>().material = cheeseTomatoMaterial;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				servePlate.GetComponent<ThePlateController>().isTopping_B_Full = true;
				FreeBurgerCheesePlate();
			}
		}
		
		/* Donut - Choco */
		if (gameObject.name == "Ingredient_ChocoBowl"){
			// Donut toppings have no tutorial gate. The chocolate bowl needs isBunFull set on the
			// plate. The strawberry bowl sets isKekabFull while chocolate leaves it false, and
			// this is how the two sprinkle branches tell the coatings apart.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			// Picks the first plate with a donut (isBunFull), no strawberry mark (isKekabFull
			// false) and neither topping flag.
			FreeDonutChocoPlate();
			
			// Re-checks the same four flags the scan used, because the scan leaves servePlate
			// unchanged when no plate fits.
			if(gameObject.name == "Ingredient_ChocoBowl" && !servePlate.GetComponent<ThePlateController>().isKekabFull
			   && servePlate.GetComponent<ThePlateController>().isBunFull && !servePlate.GetComponent<ThePlateController>().isTopping_A_Full
			   && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// Restyles the plate's first child; unlike the burger, the donut product is drawn
				// with a SpriteRenderer.
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 11;

				// The sprite comes from this ingredient's product, not from the plate's child. Its
				// index follows only the donut level: 0 for level 1 (or a missing or zero key), 1
				// for level 2 and 2 for level 3. The bowl's own level only decided which product
				// CheckUpgradeIngredient chose, so the nine branches reduce to three indices.
				// Example: donut level 3 with bowl level 2 reads index 2 of the level-2 product.
				Sprite productChocolateSprite = null;
				// For the bowl's own level, a missing key counts as 1 through the default. A
				// stored 0 matches none of the branches and falls to the last else.
				if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				    && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else {
					// When no branch matched, only this message is printed, and the assignment
					// below still runs with the null sprite.
					print ("Donut & Choco Upgrade Exception");
				}

				// The chosen sprite replaces the donut's look on the plate's first child.
				servePlate.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = productChocolateSprite;
				
				// Each coating adds the coin value read for this tap to the same plate.
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Topping A marks the donut as coated; the sprinkle branch needs it set, and the
				// coating branches need it clear.
				servePlate.GetComponent<ThePlateController>().isTopping_A_Full = true;
				FreeDonutChocoPlate();
			}
		}
		// Chocolate sprinkles go only on a chocolate-coated donut that has no sprinkles yet.
		if (gameObject.name == "Ingredient_ChocoSprink"){
			// No tutorial gate here either; the tap animation plays whether or not a plate fits.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			// Picks the first plate with a donut, topping A set, topping B free and isKekabFull
			// false: a chocolate donut without sprinkles.
			FreeDonutChocoSprinkPlate();
			
			// isKekabFull must be false, so a strawberry-coated donut never takes chocolate
			// sprinkles even though its topping flags look the same.
			if(gameObject.name == "Ingredient_ChocoSprink" && !servePlate.GetComponent<ThePlateController>().isKekabFull
			   && servePlate.GetComponent<ThePlateController>().isBunFull && servePlate.GetComponent<ThePlateController>().isTopping_A_Full
			   && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// The donut's productID becomes 12 once the sprinkles are on.
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 12;

				// The index combines two levels: (chocolate bowl level − 1) × 3 + (donut level −
				// 1). Donut levels 0 and 1 both count as 1, and a missing bowl key counts as 1.
				// Example: donut 2 with bowl 3 gives 2 × 3 + 1 = 7. This ingredient's own level
				// only changes which product is read, so each product's donutProductStages needs
				// nine entries.
				Sprite productChocolateSprinkSprite = null;
				// "08_ChocoBowl_Level" is read without a default in the branches for levels 2 and
				// 3. A stored 0 for the bowl therefore matches nothing and ends in the last else.
				if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				    && PlayerPrefs.GetInt ("08_ChocoBowl_Level", 1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [3];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [4];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) { 
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [5];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [6];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [7];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [8];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level", 1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [3];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [4];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) { 
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [5];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [6];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [7];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [8];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level", 1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [3];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [4];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [5];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [6];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [7];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productChocolateSprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [8];
				} else {
					// This message is printed for any combination of levels outside 1–3, and a
					// null sprite is then assigned.
					print ("Donut, Choco & Sprinkling Upgrade Exception");
				}

				// The sprite replaces the chocolate-coated look on the same first child.
				servePlate.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = productChocolateSprinkSprite;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Topping B ends the chocolate path. The plate no longer fits any donut scan in
				// this class.
				servePlate.GetComponent<ThePlateController>().isTopping_B_Full = true;
				FreeDonutChocoSprinkPlate();
			}
		}
		
		/* Donut - Straw */
		if (gameObject.name == "Ingredient_StrawBowl"){
			// Same scan and flag test as the chocolate bowl: both coatings start from a donut with
			// no coating.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			// FreeDonutStrawPlate tests the same flags as FreeDonutChocoPlate, so the two bowls
			// compete for the same first uncoated donut.
			FreeDonutStrawPlate();
			
			// Re-checks the chosen plate, as the scan may have left servePlate on a plate that no
			// longer fits.
			if(gameObject.name == "Ingredient_StrawBowl" && !servePlate.GetComponent<ThePlateController>().isKekabFull
			   && servePlate.GetComponent<ThePlateController>().isBunFull && !servePlate.GetComponent<ThePlateController>().isTopping_A_Full
			   && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// The strawberry coating uses productID 13.
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 13;

				// Same index rule as the chocolate bowl: only the donut level chooses among
				// indices 0, 1 and 2, and the bowl's own level only chose the product.
				Sprite productStrawberrySprite = null;
				if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				    && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else {
					// Printed when a level is outside 1–3, for example a stored 0 for this bowl;
					// the null sprite is still assigned below.
					print ("Donut & Straw Upgrade Exception");
				}
				
				// The strawberry look replaces the sprite on the plate's first child.
				servePlate.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = productStrawberrySprite;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// isKekabFull marks this donut as strawberry-coated: the strawberry sprinkles
				// require it, and the chocolate sprinkles require it clear.
				servePlate.GetComponent<ThePlateController>().isKekabFull = true;
				// Topping A is set as for chocolate, so neither coating can be applied twice to
				// the same donut.
				servePlate.GetComponent<ThePlateController>().isTopping_A_Full = true;
				FreeDonutStrawPlate();
			}
		}
		if (gameObject.name == "Ingredient_StrawSprink"){
			// Strawberry sprinkles need a strawberry-coated donut without sprinkles.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
			// Picks the first plate with isKekabFull, isBunFull and topping A set and topping B
			// free.
			FreeDonutStrawSprinkPlate();
			
			// The isKekabFull requirement keeps these sprinkles off chocolate donuts.
			if(gameObject.name == "Ingredient_StrawSprink" && servePlate.GetComponent<ThePlateController>().isKekabFull
			   && servePlate.GetComponent<ThePlateController>().isBunFull && servePlate.GetComponent<ThePlateController>().isTopping_A_Full
			   && !servePlate.GetComponent<ThePlateController>().isTopping_B_Full){
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				servePlate.GetComponent<ThePlateController>().DisableTrash = false;
				// The strawberry sprinkle product uses ID 14.
				servePlate.transform.GetChild(0).GetComponent<TheProductController>().productID = 14;

				// Same two-level index as the chocolate sprinkles, with "01_StrawBowl_Level" in
				// place of the chocolate bowl key: (strawberry bowl level − 1) × 3 + (donut level
				// − 1). Example: donut level 1 with bowl level 2 gives 3.
				Sprite productStrawberrySprinkSprite = null;
				if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				    && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [3];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [4];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [5];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [6];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [7];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level", 1) == 1) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [8];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level", 1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [3];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [4];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [5];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [6];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [7];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 2) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [8];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level", 1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [0];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [1];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level",1) == 1 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [2];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [3];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [4];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [5];
				} else if ((PlayerPrefs.GetInt ("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt ("06_Donut_Level") == 0)
				           && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [6];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 2 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [7];
				} else if (PlayerPrefs.GetInt ("06_Donut_Level") == 3 && PlayerPrefs.GetInt ("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt (ingredientName + "_Level") == 3) {					
					productStrawberrySprinkSprite = productFromThisIngredient.GetComponent<TheProductController> ().donutProductStages [8];
				} else {
					// Reached when any of the three levels is outside the handled values; the null
					// sprite is still assigned below.
					print ("Donut, Choco & Sprinkling Upgrade Exception");
				}

				// The sprinkled strawberry look replaces the sprite on the first child.
				servePlate.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = productStrawberrySprinkSprite;
				
				servePlate.GetComponent<ThePlateController>().ProductValue(_coinValue);
				// Topping B closes this donut; it no longer fits any donut scan.
				servePlate.GetComponent<ThePlateController>().isTopping_B_Full = true;
				FreeDonutStrawSprinkPlate();
			}
		}
		
		/* Pizza */
		if (gameObject.name == "Ingredient_Sauce"){			
			// The sauce is blocked until PizzaGameTutorial reads "Done", except when P_TutClick is
			// 2. Because the test uses &&, meeting either condition lets the tap through.
			if(PlayerPrefs.GetString("PizzaGameTutorial") != "Done" && PlayerPrefs.GetInt("P_TutClick") != 2)
				return;

			// isSauceFull allows one sauce per pizza; a second tap only plays animateIngredient.
			if(!pizzaPan.GetComponent<ThePanController>().isSauceFull) {
				// The colour animation plays only when the sauce is actually applied. The else
				// below gives the plain animation.
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				
				// Tutu_Active makes PizzaGameTutorial01 start on the first sauce only. The flag is
				// stored in PlayerPrefs, so it persists until it is overwritten.
				if(PlayerPrefs.GetString("Tutu_Active") != "Active"){
					StartCoroutine(gameController.GetComponent<TheGameController>().PizzaGameTutorial01());
					PlayerPrefs.SetString("Tutu_Active","Active");
				}
				
				// Pizza toppings play the same topping sound as the burger and donut extras.
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				// DisableTrash on the pan is cleared by each pizza step, like DisableTrash on the
				// plates.
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// Pizza steps restyle the pan's first child. Each step sets a new productID and
				// swaps the sprite, so one product object shows the whole stack of toppings.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 20;
				
				// Sauce, cheese and the four main toppings always use donutProductStages[0] of the
				// product chosen for this ingredient's level. Only the vegetable branches vary the
				// index.
				Sprite sauceSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = sauceSprite;
				
				// animatePan animates the pan after each topping that is actually applied.
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				// ThePanController.ProductValue adds this tap's coin value to the pizza.
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				// Marks the sauce as done; the cheese branch requires this flag.
				pizzaPan.GetComponent<ThePanController>().isSauceFull = true;				
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		// Cheese is the second pizza step, after sauce.
		if (gameObject.name == "Ingredient_PCheese"){
			// Same gate as the sauce: PizzaGameTutorial must read "Done", or P_TutClick must be 2.
			if(PlayerPrefs.GetString("PizzaGameTutorial") != "Done" && PlayerPrefs.GetInt("P_TutClick") != 2)
				return;

			// Cheese needs sauce first and goes on once. Every later pizza topping requires
			// isCheeseFull.
			if(pizzaPan.GetComponent<ThePanController>().isSauceFull && !pizzaPan.GetComponent<ThePanController>().isCheeseFull){ 
				// Tutu_Active1 makes PizzaGameTutorial02 start on the first cheese only, in the
				// same way Tutu_Active does for the sauce.
				if(PlayerPrefs.GetString("Tutu_Active1") != "Active"){
					StartCoroutine(gameController.GetComponent<TheGameController>().PizzaGameTutorial02());
					PlayerPrefs.SetString("Tutu_Active1","Active");
				}
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));

				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// The cheese step sets productID 21 on the pan's product.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 21;

				// Like the sauce, cheese reads the first stage of its product.
				Sprite cheeseSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = cheeseSprite;

				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				// The main toppings and vegetables all test this flag.
				pizzaPan.GetComponent<ThePanController>().isCheeseFull = true;				
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}


		if (gameObject.name == "Ingredient_Chicken"){
			// Chicken, sausage, prowns and meat share one rule: cheese must be on and none of the
			// four may be. A pizza therefore takes at most one of them, and each sets only its own
			// flag. None of them has a tutorial gate.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isChickenFull
			   && !pizzaPan.GetComponent<ThePanController>().isMeatFull &&!pizzaPan.GetComponent<ThePanController>().isPrownsFull
			   && !pizzaPan.GetComponent<ThePanController>().isSausageFull){
				// Each main topping plays the colour animation only when applied; the else plays
				// the plain animation.
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// productIDs for the main toppings: chicken 22, sausage 46, prowns 38, meat 30.
				// The vegetable branches pick their IDs from which of these flags is set.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 22;
				
				// The main topping's look is stage 0 of the product chosen for this ingredient's
				// level.
				Sprite chickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = chickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				// The vegetable branches test isChickenFull to choose the chicken variant of each
				// combination.
				pizzaPan.GetComponent<ThePanController>().isChickenFull = true;
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		if (gameObject.name == "Ingredient_PSausage"){
			// Same exclusive rule as the chicken: cheese on and no main topping yet.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isChickenFull
			   && !pizzaPan.GetComponent<ThePanController>().isMeatFull &&!pizzaPan.GetComponent<ThePanController>().isPrownsFull
			   && !pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// The sausage ID is 46.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 46;
				
				Sprite sausageSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = sausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isSausageFull = true;
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		if (gameObject.name == "Ingredient_Prowns"){
			// Prowns follow the same exclusive rule, with ID 38.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isChickenFull
			   && !pizzaPan.GetComponent<ThePanController>().isMeatFull &&!pizzaPan.GetComponent<ThePanController>().isPrownsFull
			   && !pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// productID 38 marks prowns as the main topping.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 38;
				
				Sprite prownsSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = prownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isPrownsFull = true;
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		if (gameObject.name == "Ingredient_Meat"){
			// Meat follows the same exclusive rule, with ID 30.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isChickenFull
			   && !pizzaPan.GetComponent<ThePanController>().isMeatFull &&!pizzaPan.GetComponent<ThePanController>().isPrownsFull
			   && !pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// productID 30 marks meat as the main topping.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 30;

				Sprite meatSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = meatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMeatFull = true;
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		if (gameObject.name == "Ingredient_Veges"){
			// The vegetables come in four groups of if/else-if chains, chosen by which other
			// vegetables are on: none, olives, mushrooms, both. Inside a group, the main topping
			// picks the branch, in the order chicken, sausage, prowns, meat. Every branch sets
			// isVegetableFull, so after one group matches, the later groups' !isVegetableFull test
			// fails and a tap makes at most one change. With no main topping, no branch matches.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && !pizzaPan.GetComponent<ThePanController>().isOlivesFull&& !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// The ID depends only on which toppings are on, not on the order they went on.
				// Chicken with vegetables alone is 23. Olives then vegetables gives 26 in the next
				// group, the same 26 that the olives block gives for vegetables then olives.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 23;
				// The product comes from this ingredient's level; the sprite index comes from the
				// main topping's level. A missing, 0 or 1 key gives index 0, and any other value
				// gives level − 1. Example: "03_Chicken_Level" at 3 reads donutProductStages[2].
				Sprite vegePicChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					vegePicChickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicChickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 47;
				Sprite vegePicSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					// In the first group, the chicken case uses productFromThisIngredient, and
					// slots A, B and C hold the sausage, prowns and meat versions, each picked for
					// this ingredient's level.
					vegePicSausageSprite = productFromThisIngredientA.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicSausageSprite = productFromThisIngredientA.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 39;
				Sprite vegePicPrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					// Slot B, the prowns-only combination. Its sprite index follows
					// "05_Prowns_Level" in the same way.
					vegePicPrownsSprite = productFromThisIngredientB.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicPrownsSprite = productFromThisIngredientB.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicPrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 31;
				Sprite vegePicMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					// Slot C, the meat-only combination. Its index follows "06_Meat_Level".
					vegePicMeatSprite = productFromThisIngredientC.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMeatSprite = productFromThisIngredientC.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} 
			// Olives already on, mushrooms not: slots D to G. IDs are 26 with chicken, 50 with
			// sausage, 42 with prowns and 34 with meat.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull 
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// The chicken, vegetables and olives combination, ID 26. The olives block gives
				// the same ID when the vegetables went on first.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 26;
				Sprite vegePicOliveChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					// Slot D of this ingredient holds the olives-with-chicken product for this
					// ingredient's level.
					vegePicOliveChickenSprite = productFromThisIngredientD.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicOliveChickenSprite = productFromThisIngredientD.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicOliveChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull 
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 50;
				Sprite vegePicOliveSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					vegePicOliveSausageSprite = productFromThisIngredientE.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicOliveSausageSprite = productFromThisIngredientE.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicOliveSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull 
			           && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 42;
				Sprite vegePicOlivePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					vegePicOlivePrownsSprite = productFromThisIngredientF.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicOlivePrownsSprite = productFromThisIngredientF.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicOlivePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull 
			          && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 34;
				Sprite vegePicOliveMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					vegePicOliveMeatSprite = productFromThisIngredientG.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicOliveMeatSprite = productFromThisIngredientG.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicOliveMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}
			
			// Mushrooms already on, olives not: slots H to K. IDs are 27 with chicken, 51 with
			// sausage, 43 with prowns and 35 with meat.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull 
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 27, the same ID the mushrooms block sets when the vegetables went on first.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 27;
				Sprite vegePicMushroomChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					// Slot H holds the mushrooms-with-chicken product.
					vegePicMushroomChickenSprite = productFromThisIngredientH.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomChickenSprite = productFromThisIngredientH.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull 
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 51;
				Sprite vegePicMushroomSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					vegePicMushroomSausageSprite = productFromThisIngredientI.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomSausageSprite = productFromThisIngredientI.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull 
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 43;
				Sprite vegePicMushroomPrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					vegePicMushroomPrownsSprite = productFromThisIngredientJ.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomPrownsSprite = productFromThisIngredientJ.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomPrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull 
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 35;
				Sprite vegePicMushroomMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					vegePicMushroomMeatSprite = productFromThisIngredientK.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomMeatSprite = productFromThisIngredientK.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}
			
			// Both other vegetables already on: slots L to O. IDs are 29, 53, 45 and 37 for
			// chicken, sausage, prowns and meat. Only this last chain carries the trailing else.
			// That else runs whenever this chain fails, whether or not an earlier group applied
			// the vegetables on this tap.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 29 is shared by all three vegetable blocks for chicken with every vegetable
				// on, so the last vegetable added does not change the result.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 29;

				Sprite vegePicMushroomOliveChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					// Slot L holds the full-vegetable chicken product. With slots M, N and O it
					// ends the 48-entry list read in CheckUpgradeIngredient.
					vegePicMushroomOliveChickenSprite = productFromThisIngredientL.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomOliveChickenSprite = productFromThisIngredientL.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomOliveChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 53;
				Sprite vegePicMushroomOliveSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					vegePicMushroomOliveSausageSprite = productFromThisIngredientM.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomOliveSausageSprite = productFromThisIngredientM.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomOliveSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 45;
				Sprite vegePicMushroomOlivePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					vegePicMushroomOlivePrownsSprite = productFromThisIngredientN.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomOlivePrownsSprite = productFromThisIngredientN.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomOlivePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isOlivesFull && !pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 37;
				Sprite vegePicMushroomOliveMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					vegePicMushroomOliveMeatSprite = productFromThisIngredientO.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					vegePicMushroomOliveMeatSprite = productFromThisIngredientO.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = vegePicMushroomOliveMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isVegetableFull = true;				
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		if (gameObject.name == "Ingredient_Olives"){
			// Same layout as the vegetables block, with olives as the topping being added and
			// isOlivesFull set by every branch. Groups follow which of vegetables and mushrooms
			// are on. IDs: 24/48/40/32 alone, 26/50/42/34 with vegetables, 28/52/44/36 with
			// mushrooms, 29/53/45/37 with both, in the order chicken, sausage, prowns, meat.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			   && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// Olives with chicken alone is ID 24.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 24;
				Sprite olivePicChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					olivePicChickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicChickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 48;
				Sprite olivePicSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					olivePicSausageSprite = productFromThisIngredientA.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicSausageSprite = productFromThisIngredientA.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			           && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 40;
				Sprite olivePicPrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					olivePicPrownsSprite = productFromThisIngredientB.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicPrownsSprite = productFromThisIngredientB.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicPrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			           && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 32;
				Sprite olivePicMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					olivePicMeatSprite = productFromThisIngredientC.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicMeatSprite = productFromThisIngredientC.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} 
			// Vegetables already on, mushrooms not. This uses slots D to G of the olives object
			// and the same IDs the vegetables block sets with olives on, since both describe the
			// same finished pizza.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			   && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 26 again: chicken with vegetables and olives, whatever the order.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 26;
				Sprite olivePicVegeChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					olivePicVegeChickenSprite = productFromThisIngredientD.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeChickenSprite = productFromThisIngredientD.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 50;
				Sprite olivePicVegeSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					olivePicVegeSausageSprite = productFromThisIngredientE.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeSausageSprite = productFromThisIngredientE.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			           && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 42;
				Sprite olivePicVegePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					olivePicVegePrownsSprite = productFromThisIngredientF.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegePrownsSprite = productFromThisIngredientF.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isMushroomFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 34;
				Sprite olivePicVegeMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					olivePicVegeMeatSprite = productFromThisIngredientG.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeMeatSprite = productFromThisIngredientG.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}
			
			// Mushrooms already on, vegetables not: slots H to K. IDs are 28, 52, 44 and 36.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			   && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 28, chicken with olives and mushrooms. The mushrooms block sets the same ID
				// when the olives went on first.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 28;
				Sprite olivePicVegeMushroomChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					olivePicVegeMushroomChickenSprite = productFromThisIngredientH.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeMushroomChickenSprite = productFromThisIngredientH.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeMushroomChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 52;
				Sprite olivePicVegeMushroomSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					olivePicVegeMushroomSausageSprite = productFromThisIngredientI.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeMushroomSausageSprite = productFromThisIngredientI.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeMushroomSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 44;
				Sprite olivePicVegeMushroomPrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					olivePicVegeMushroomPrownsSprite = productFromThisIngredientJ.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeMushroomPrownsSprite = productFromThisIngredientJ.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeMushroomPrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			           && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 36;
				Sprite olivePicVegeMushroomMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					olivePicVegeMushroomMeatSprite = productFromThisIngredientK.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicVegeMushroomMeatSprite = productFromThisIngredientK.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicVegeMushroomMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}
			
			// Both mushrooms and vegetables already on: slots L to O. These are the shared
			// all-vegetable IDs 29, 53, 45 and 37, and the trailing else covers any tap that
			// matches none of them.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// Chicken with every vegetable is ID 29, as in the other two vegetable blocks.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 29;
				Sprite olivePicMushroomOliveChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					olivePicMushroomOliveChickenSprite = productFromThisIngredientL.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicMushroomOliveChickenSprite = productFromThisIngredientL.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicMushroomOliveChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 53;
				Sprite olivePicMushroomOliveSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					olivePicMushroomOliveSausageSprite = productFromThisIngredientM.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicMushroomOliveSausageSprite = productFromThisIngredientM.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicMushroomOliveSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 45;
				Sprite olivePicMushroomOlivePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					olivePicMushroomOlivePrownsSprite = productFromThisIngredientN.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicMushroomOlivePrownsSprite = productFromThisIngredientN.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicMushroomOlivePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 37;
				Sprite olivePicMushroomOliveMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					olivePicMushroomOliveMeatSprite = productFromThisIngredientO.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					olivePicMushroomOliveMeatSprite = productFromThisIngredientO.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = olivePicMushroomOliveMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isOlivesFull = true;				
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
		if (gameObject.name == "Ingredient_Mushrooms"){
			// Same layout again, with mushrooms as the topping being added and isMushroomFull set
			// by every branch. IDs: 25/49/41/33 alone, 27/51/43/35 with vegetables, 28/52/44/36
			// with olives, 29/53/45/37 with both, in the order chicken, sausage, prowns, meat.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// Mushrooms with chicken alone is ID 25.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 25;
				Sprite mushoomPicChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					mushoomPicChickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushoomPicChickenSprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushoomPicChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 49;
				Sprite mushroomPicSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					mushroomPicSausageSprite = productFromThisIngredientA.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicSausageSprite = productFromThisIngredientA.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			           && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 41;
				Sprite mushroomPicPrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					mushroomPicPrownsSprite = productFromThisIngredientB.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicPrownsSprite = productFromThisIngredientB.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicPrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 33;
				Sprite mushroomPicMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					mushroomPicMeatSprite = productFromThisIngredientC.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicMeatSprite = productFromThisIngredientC.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} 
			// Vegetables already on, olives not: slots D to G, with the same IDs the vegetables
			// block uses with mushrooms on.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 27, chicken with vegetables and mushrooms.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 27;
				Sprite mushroomPicVegeChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					mushroomPicVegeChickenSprite = productFromThisIngredientD.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicVegeChickenSprite = productFromThisIngredientD.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicVegeChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 51;
				Sprite mushroomPicVegeSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					mushroomPicVegeSausageSprite = productFromThisIngredientE.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicVegeSausageSprite = productFromThisIngredientE.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicVegeSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 43;
				Sprite mushroomPicVegePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					mushroomPicVegePrownsSprite = productFromThisIngredientF.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicVegePrownsSprite = productFromThisIngredientF.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicVegePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && !pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 35;
				Sprite mushroomPicVegeMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					mushroomPicVegeMeatSprite = productFromThisIngredientG.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicVegeMeatSprite = productFromThisIngredientG.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicVegeMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			}
			
			// Olives already on, vegetables not: slots H to K. These are the olive-mushroom IDs
			// that the olives block also produces.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull
			   && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 28, chicken with olives and mushrooms.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 28;
				Sprite mushroomPicOliveChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					mushroomPicOliveChickenSprite = productFromThisIngredientH.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveChickenSprite = productFromThisIngredientH.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 52;
				Sprite mushroomPicOliveSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					mushroomPicOliveSausageSprite = productFromThisIngredientI.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveSausageSprite = productFromThisIngredientI.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 44;
				Sprite mushroomPicOlivePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					mushroomPicOlivePrownsSprite = productFromThisIngredientJ.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOlivePrownsSprite = productFromThisIngredientJ.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOlivePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && pizzaPan.GetComponent<ThePanController>().isOlivesFull
			          && !pizzaPan.GetComponent<ThePanController>().isVegetableFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 36;
				Sprite mushroomPicOliveMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					mushroomPicOliveMeatSprite = productFromThisIngredientK.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveMeatSprite = productFromThisIngredientK.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			}
			
			// Olives and vegetables both already on: slots L to O. These are the shared
			// all-vegetable IDs, and the trailing else plays the plain animation when this chain
			// fails.
			if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			   && pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			   && pizzaPan.GetComponent<ThePanController>().isChickenFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				// ID 29: the full-vegetable chicken pizza is reached in the same way from all
				// three vegetable blocks.
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 29;
				Sprite mushroomPicOliveVegeChickenSprite = null;
				if(PlayerPrefs.GetInt("03_Chicken_Level",1) == 1 || PlayerPrefs.GetInt("03_Chicken_Level")==0){
					mushroomPicOliveVegeChickenSprite = productFromThisIngredientL.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveVegeChickenSprite = productFromThisIngredientL.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("03_Chicken_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveVegeChickenSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isSausageFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 53;
				Sprite mushroomPicOliveVegeSausageSprite = null;
				if(PlayerPrefs.GetInt("04_PSausage_Level",1) == 1 || PlayerPrefs.GetInt("04_PSausage_Level")==0){
					mushroomPicOliveVegeSausageSprite = productFromThisIngredientM.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveVegeSausageSprite = productFromThisIngredientM.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("04_PSausage_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveVegeSausageSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			          && pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			          && pizzaPan.GetComponent<ThePanController>().isPrownsFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 45;
				Sprite mushroomPicOliveVegePrownsSprite = null;
				if(PlayerPrefs.GetInt("05_Prowns_Level",1) == 1 || PlayerPrefs.GetInt("05_Prowns_Level")==0){
					mushroomPicOliveVegePrownsSprite = productFromThisIngredientN.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveVegePrownsSprite = productFromThisIngredientN.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("05_Prowns_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveVegePrownsSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			}  else if(pizzaPan.GetComponent<ThePanController>().isCheeseFull && !pizzaPan.GetComponent<ThePanController>().isMushroomFull
			           && pizzaPan.GetComponent<ThePanController>().isOlivesFull && pizzaPan.GetComponent<ThePanController>().isVegetableFull
			           && pizzaPan.GetComponent<ThePanController>().isMeatFull){
				StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
				gameSoundController.GetComponent<GameSoundController>().ExtraToppingSound();
				pizzaPan.GetComponent<ThePanController>().DisableTrash = false;
				pizzaPan.transform.GetChild(0).GetComponent<TheProductController>().productID = 37;
				Sprite mushroomPicOliveVegeMeatSprite = null;
				if(PlayerPrefs.GetInt("06_Meat_Level",1) == 1 || PlayerPrefs.GetInt("06_Meat_Level")==0){
					mushroomPicOliveVegeMeatSprite = productFromThisIngredientO.GetComponent<TheProductController>().donutProductStages[0];
				} else {
					mushroomPicOliveVegeMeatSprite = productFromThisIngredientO.GetComponent<TheProductController>().donutProductStages[PlayerPrefs.GetInt("06_Meat_Level")-1];
				}			
				pizzaPan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mushroomPicOliveVegeMeatSprite;
				
				StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(pizzaPan.gameObject));
				
				pizzaPan.GetComponent<ThePanController>().ProductValue(_coinValue);
				pizzaPan.GetComponent<ThePanController>().isMushroomFull = true;				
			} else StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));
		}
	}
	
	/* Burger */
	public void FreeBurgerPlate(){
		// A linear scan in allPlates order; the first plate without a bun becomes servePlate. When
		// every plate has a bun, the loop ends without assigning, and servePlate stays on the
		// plate it last pointed to.
		for (int i = 0; i < allPlates.Length; i++) {
			if(!allPlates[i].GetComponent<ThePlateController>().isBunFull){
				servePlate = allPlates[i];
				break;
			}			
		}
	}
	public void FreeBurgerTomatoPlate(){
		// The order follows allPlates, so with several suitable plates the earliest in the array
		// is always filled first.
		for (int i = 0; i < allPlates.Length; i++) {
			// The two branches differ only in topping B, so together they accept the first plate
			// with isKekabFull set and topping A free. The tomato goes there with or without
			// cheese.
			if(allPlates[i].GetComponent<ThePlateController>().isKekabFull && !allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full
			   && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full){
				servePlate = allPlates[i];
				break;
			} else if(allPlates[i].GetComponent<ThePlateController>().isKekabFull && !allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full
			          && allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full){
				servePlate = allPlates[i];
				break;
			}
		}
	}
	public void FreeBurgerCheesePlate(){
		// Mirror of the tomato scan: the first plate with isKekabFull set and topping B free,
		// whatever topping A holds.
		for (int i = 0; i < allPlates.Length; i++) {
			// Whichever branch matches, the plate is taken; the choice between cheese alone and
			// the combined topping is made later, in IngredientToPlate.
			if(allPlates[i].GetComponent<ThePlateController>().isKekabFull && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full
			   && !allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full){
				servePlate = allPlates[i];
				break;
			} else if(allPlates[i].GetComponent<ThePlateController>().isKekabFull && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full
			          && allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full){
				servePlate = allPlates[i];
				break;
			}
		}
	}
	
	/* Donut - Choco */
	public void FreeDonutChocoPlate(){
		// Shares its test with FreeDonutStrawPlate: a donut on the plate with no coating and no
		// sprinkles.
		for (int i = 0; i < allPlates.Length; i++) {
			// isBunFull must be set, so a plate that has no donut is never chosen for a coating.
			if(!allPlates[i].GetComponent<ThePlateController>().isKekabFull && allPlates[i].GetComponent<ThePlateController>().isBunFull
			   && !allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full){
				servePlate = allPlates[i];
				break;
			}
		}
	}
	public void FreeDonutChocoSprinkPlate(){
		for (int i = 0; i < allPlates.Length; i++) {
			// The first chocolate-coated donut without sprinkles: topping A set, topping B free,
			// isKekabFull false.
			if(!allPlates[i].GetComponent<ThePlateController>().isKekabFull && allPlates[i].GetComponent<ThePlateController>().isBunFull		   
			   && allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full){
				servePlate = allPlates[i];
				break;
			}
		}
	}
	
	/* Donut - Straw */
	public void FreeDonutStrawPlate(){
		for (int i = 0; i < allPlates.Length; i++) {
			// The same test as FreeDonutChocoPlate, so either bowl takes the first uncoated donut
			// in allPlates order.
			if(!allPlates[i].GetComponent<ThePlateController>().isKekabFull && allPlates[i].GetComponent<ThePlateController>().isBunFull
			   && !allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full){
				servePlate = allPlates[i];
				break;
			}
		}
	}
	public void FreeDonutStrawSprinkPlate(){
		for (int i = 0; i < allPlates.Length; i++) {
			// The first strawberry-coated donut without sprinkles: isKekabFull and topping A set,
			// topping B free.
			if(allPlates[i].GetComponent<ThePlateController>().isKekabFull && allPlates[i].GetComponent<ThePlateController>().isBunFull
			   && allPlates[i].GetComponent<ThePlateController>().isTopping_A_Full && !allPlates[i].GetComponent<ThePlateController>().isTopping_B_Full){
				servePlate = allPlates[i];
				break;
			}
		}
	}
	
	/* Hotdog */
	public void FreeHotDogPlate(){
		// The first hotdog plate without a bun becomes hotdogPlate. If there is none, the field is
		// left unchanged.
		for (int i = 0; i < allHotdog_Plates.Length; i++) {
			// Hotdog plates carry ThePlateController like the burger plates, but are scanned from
			// their own array.
			if(!allHotdog_Plates[i].GetComponent<ThePlateController>().isBunFull){
				hotdogPlate = allHotdog_Plates[i];
				break;
			}			
		}
	}
	public void FreeHotDogKetchupPlate(){
		for (int i = 0; i < allHotdog_Plates.Length; i++) {
			// The first hotdog plate with isKekabFull set and topping A free, which is where
			// ketchup can go.
			if(allHotdog_Plates[i].GetComponent<ThePlateController>().isKekabFull && !allHotdog_Plates[i].GetComponent<ThePlateController>().isTopping_A_Full){
				hotdogPlate = allHotdog_Plates[i];
				break;
			}
		}
	}

	/// <summary>
	/// Entry point for needProcess ingredients from managePlayerTouch. It only forwards to
	/// MoveToStove_Fryer, and no coin value is read on this path.
	/// </summary>
	void IngredientNeedProcess(){
		// The stove and fryer placement below does not call ProductValue.
		MoveToStove_Fryer();
	}
	
	/// <summary>
	/// Makes the first stove in allStoves with isStoveFull false the currentStove; with none free,
	/// currentStove is left as it is. This class only ever sets isStoveFull to true.
	/// </summary>
	public void FreeKebabStove(){
		// The loop follows the order of the array found in Start, so the earliest free stove is
		// filled first.
		for (int i = 0; i < allStoves.Length; i++) {
			if(!allStoves[i].GetComponent<TheStoveController>().isStoveFull){
				currentStove = allStoves[i];
				break;
			}			
		}
	}
	/// <summary>
	/// The same first-free scan over the sausage stoves, moving sausageStove.
	/// </summary>
	public void FreeSausageStove(){
		for (int i = 0; i < allSausage_Stoves.Length; i++) {
			if(!allSausage_Stoves[i].GetComponent<TheStoveController>().isStoveFull){
				sausageStove = allSausage_Stoves[i];
				break;
			}			
		}
	}		
	/// <summary>
	/// The same first-free scan over the fryers, moving currentFryer. Fryers use
	/// TheStoveController.isStoveFull.
	/// </summary>
	public void FreeDonutFryer(){
		for (int i = 0; i < allFryers.Length; i++) {
			if(!allFryers[i].GetComponent<TheStoveController>().isStoveFull){
				currentFryer = allFryers[i];
				break;
			}			
		}
	}		
	
	/// <summary>
	/// Handles the three ingredients that are cooked before plating. Each block gates on its
	/// tutorial, animates the tap and finds a free station. It then places a copy of the product on
	/// that station with its collider off, marks the station full and rescans.
	/// </summary>
	void MoveToStove_Fryer(){
		// The kebab goes on the stoves in allStoves.
		if (gameObject.name == "Ingredient_Kebab") {
			// Because the second if is nested, the kebab is blocked only while the tutorial is in
			// progress and TutClick is not 3. Example: GameTutorial "Done" with no flag active
			// makes the outer test false, so the return is never reached.
			if(PlayerPrefs.GetString("GameTutorial") != "Done" || PlayerPrefs.GetString("GameTutorial_K") == "Active"
			   || PlayerPrefs.GetString("GameTutorial_C") == "Active" || PlayerPrefs.GetString("GameTutorial_T") == "Active")
			   if(PlayerPrefs.GetInt("TutClick") != 3) return;
			// The colour animation plays before any stove is checked, so it also plays when all
			// stoves are full.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
			// Moves currentStove to the first free stove. If none is free, it stays on a full one
			// and the test below fails.
			FreeKebabStove();
			if(gameObject.name == "Ingredient_Kebab" && !currentStove.GetComponent<TheStoveController>().isStoveFull){
				// GameTutorial02 is started for every kebab placed, not only during the tutorial.
				StartCoroutine(gameController.GetComponent<TheGameController>().GameTutorial02());
				gameSoundController.GetComponent<GameSoundController>().FryingSound();
				// Cloned one unit lower on z than the ingredient, with rotation (90, 180, 0),
				// before being moved onto the stove.
				GameObject kebabMeatPieceStove = Instantiate(productFromThisIngredient, transform.position + new Vector3(0, 0, -1), Quaternion.Euler(90,180,0));
				kebabMeatPieceStove.transform.parent = currentStove.transform;
				// The copy carries the ingredient's name, so its collider is turned off to keep
				// the raycast from hitting it instead of the ingredient.
				kebabMeatPieceStove.GetComponent<BoxCollider>().enabled = false;
				// Named exactly like the ingredient, as with the bun copies.
				kebabMeatPieceStove.name = gameObject.name;
				// The scale is relative to the stove after parenting. The position is world-space:
				// the stove minus 0.16 on x and plus 0.07 on y.
				kebabMeatPieceStove.transform.localScale =  new Vector3(0.5105878f, 1f, 0.5605878f);
				// Set after parenting, in world coordinates, so the stove's scale does not affect
				// the offset.
				kebabMeatPieceStove.transform.position = new Vector3(currentStove.transform.position.x-0.16f, currentStove.transform.position.y + 0.07f, currentStove.transform.position.z);
				// Must be set before FreeKebabStove, so the rescan moves currentStove to another
				// stove. With none free, it stays on this full one and the isStoveFull check above
				// blocks the next tap.
				currentStove.GetComponent<TheStoveController>().isStoveFull = true;
				FreeKebabStove();
			}
		}
		// The sausage mirrors the kebab on the sausage stoves, with its own gate and placement.
		if (gameObject.name == "Ingredient_Sausage") {
			// No TutClick exception: the sausage waits until GameTutorial is "Done" and no
			// sub-tutorial flag is active.
			if(PlayerPrefs.GetString("GameTutorial") != "Done" || PlayerPrefs.GetString("GameTutorial_K") == "Active"
			   || PlayerPrefs.GetString("GameTutorial_C") == "Active" || PlayerPrefs.GetString("GameTutorial_T") == "Active") return;
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
			// Moves sausageStove to the first free sausage stove before the test below.
			FreeSausageStove();
			if(gameObject.name == "Ingredient_Sausage" && !sausageStove.GetComponent<TheStoveController>().isStoveFull){
				gameSoundController.GetComponent<GameSoundController>().FryingSound();
				// Cloned and then parented to sausageStove with its collider off, like the kebab.
				GameObject kebabMeatPieceStove = Instantiate(productFromThisIngredient, transform.position + new Vector3(0, 0, -1), Quaternion.Euler(90,180,0));
				kebabMeatPieceStove.transform.parent = sausageStove.transform;
				kebabMeatPieceStove.GetComponent<BoxCollider>().enabled = false;
				kebabMeatPieceStove.name = gameObject.name;
				// Scale relative to the stove; the position is the stove's world position plus
				// (0.23, 0.051, 0).
				kebabMeatPieceStove.transform.localScale =  new Vector3(0.61071634f, 1f, 0.507654f);
				kebabMeatPieceStove.transform.position = new Vector3(sausageStove.transform.position.x+0.23f, sausageStove.transform.position.y + 0.051f, sausageStove.transform.position.z);
				// Set before the rescan, so the next sausage goes to another stove, or is refused
				// when every stove is full.
				sausageStove.GetComponent<TheStoveController>().isStoveFull = true;
				// Rescans so that sausageStove points at the next free stove for the next tap.
				FreeSausageStove();
			}
		}
		
		// The donut uses the fryers and a sprite-based product.
		if (gameObject.name == "Ingredient_Donut") {
			// The donut is blocked until DonutGameTutorial reads "Done", unless D_TutClick is 2;
			// meeting either condition lets the tap through.
			if(PlayerPrefs.GetString("DonutGameTutorial") != "Done" && PlayerPrefs.GetInt("D_TutClick") != 2)
				return;

			// The colour animation plays before the fryer check, as with the stoves.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredientColor(gameObject));
			// Moves currentFryer to the first fryer without a donut.
			FreeDonutFryer();
			// The fryer is used only when its isStoveFull flag is clear.
			if(gameObject.name == "Ingredient_Donut" && !currentFryer.GetComponent<TheStoveController>().isStoveFull){
				// Tut_Active is cleared when the donut tutorial starts, so DonutGameTutorial01 runs
				// on the first donut of each tutorial run.
				if(PlayerPrefs.GetString("Tut_Active") != "Active"){
					gameController.GetComponent<TheGameController>().DonutGameTutorial01();
					PlayerPrefs.SetString("Tut_Active","Active");
				}
				// The frying sound plays only when a donut is actually placed.
				gameSoundController.GetComponent<GameSoundController>().FryingSound();
				// The sprite is set on the source object before cloning, so the copy starts
				// showing donutProductStages[0]. This assignment also changes the source object
				// itself.
				productFromThisIngredient.GetComponent<SpriteRenderer>().sprite = productFromThisIngredient.GetComponent<TheProductController>().donutProductStages[0];
				// Unlike the 3D products, the donut is cloned with a small rotation around z only.
				GameObject kebabMeatPieceStove = Instantiate(productFromThisIngredient, transform.position + new Vector3(0, 0, -1), Quaternion.Euler(0,0,6.535f));
				// Parenting to the fryer makes the donut a child of that fryer object.
				kebabMeatPieceStove.transform.parent = currentFryer.transform;
				kebabMeatPieceStove.GetComponent<BoxCollider>().enabled = false;
				kebabMeatPieceStove.name = gameObject.name;
				kebabMeatPieceStove.transform.localScale =  new Vector3(0.525f, 0.525f, 1f);
				// World position: the fryer plus (0.12, 0.193, 0). The scale set above is relative
				// to the fryer.
				kebabMeatPieceStove.transform.position = new Vector3(currentFryer.transform.position.x+0.12f, currentFryer.transform.position.y + 0.193f, currentFryer.transform.position.z);
				// Set before the rescan, so the next donut goes to another fryer, or is refused
				// when all fryers are full.
				currentFryer.GetComponent<TheStoveController>().isStoveFull = true;
				// Rescans so that currentFryer points at the next free fryer for the next tap.
				FreeDonutFryer();
			}
		}
	}
}

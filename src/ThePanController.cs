/*
 * Handles taps on one pizza pan and sends its pizza either to the bin or to an oven. Each frame
 * PlayerPlateTouch tells a single tap from a double tap. A double tap on a sauced pan bins the
 * pizza, a single tap on a cheesed pan moves it to the first free oven, and any other single tap
 * only animates the pan. The bin and bake paths both clear the topping flags and put fresh dough
 * on the pan. The static currentOven is shared by all pans and is read by
 * TheProductController.BakeRawPizza when baking starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ThePanController : MonoBehaviour
{
	/// <summary>
	/// Topping flags for the pizza on the pan. Here only isSauceFull (bin) and isCheeseFull (bake)
	/// gate actions, and FreeThePan clears all nine.
	/// </summary>
	public bool isSauceFull;
	public bool isCheeseFull;
	public bool isChickenFull;
	public bool isMeatFull;
	public bool isPrownsFull;
	public bool isSausageFull;
	public bool isVegetableFull;
	public bool isOlivesFull;
	public bool isMushroomFull;
	[Space(10)]
	public Transform customerPos;
	public bool isCustomer;
	public bool DisableTrash;
	public GameObject customerController;
	/// <summary>
	/// Coin value built up through ProductValue. It is handed to the oven and zeroed when baking
	/// starts, and it is zeroed again whenever DestroyPlate removes a product.
	/// </summary>
	public int productValue;
	public Animation binAnimation;
	public GameObject pizzaDough;

	private bool isBin;
	public GameObject[] allOvens;
	/// <summary>
	/// Shared by all pans. FreeOven points it at the first oven that is not full, and BakeRawPizza
	/// reads it to learn which oven it is baking in.
	/// </summary>
	public static GameObject currentOven;
	private GameObject gameController;
	private GameObject systemController;
	private GameObject gameSoundController;
	private	RaycastHit hitInfo;
	private Ray ray;
	private float doubleTabTime;
	private bool one_click;
	private bool panClicked;
	public GameObject correctCustomer;
	public GameObject[] availableCustomers;
	/// <summary>
	/// Window in seconds for the second tap of a double tap. A single tap is acted on only after
	/// this passes, so single-tap actions lag by about 0.17 s.
	/// </summary>
	float delay = 0.17f;
	void Awake()
	{
		isCustomer = false;
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		customerController = GameObject.FindGameObjectWithTag ("Customer");
		systemController = GameObject.FindGameObjectWithTag ("SystemController");
		gameSoundController = GameObject.FindGameObjectWithTag ("GameSound");
	}
	void Start () 
	{	
		allOvens = GameObject.FindGameObjectsWithTag("Oven");
		// Starts as whichever oven FindGameObjectWithTag returns; FreeOven replaces it before each
		// bake.
		currentOven = GameObject.FindGameObjectWithTag ("Oven");
	}
	
	// Update is called once per frame
	void Update () 
	{
		PlayerPlateTouch ();
		if (isBin) {
			AnimateBinProduct ();
		}
	}
	///(PLAYER TOUCH CONTROLS)///
	void PlayerPlateTouch()
	{
		// The ray is built only on the press and reused by the delayed single-tap check. That
		// check therefore tests what was under the pointer when the tap began, not where the
		// pointer is now.
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		}
		if(Input.GetMouseButtonDown (0))
		{	
			
			// The block below clears one_click once the window runs out, so a press that still
			// finds one_click set falls inside the window and counts as a double tap.
			if (one_click)
			{ 	
				one_click = false;
				
				if(Physics.Raycast(ray, out hitInfo) && !DisableTrash && !TheMainUISystem.isPause)
				{	
					GameObject touchObject = hitInfo.transform.gameObject;
					
					// Pans are told apart by object name, so two pans with the same name would
					// both react. panClicked must also have been set by the first tap on this pan.
					if(touchObject.tag == "Pan" && touchObject.name == this.gameObject.name && panClicked)
					{	
						panClicked = false;
						// Without sauce the double tap does nothing.
						if(transform.childCount > 0 && isSauceFull == true)
						{
							BinPan(); 
						}
					}
				}
			
			} else {
				
				one_click = true;
				doubleTabTime = Time.time;
				
				if(Physics.Raycast(ray, out hitInfo) && !DisableTrash && !TheMainUISystem.isPause)
				{
					GameObject touchObject = hitInfo.transform.gameObject; 
					
					if(touchObject.tag == "Pan" && touchObject.name == this.gameObject.name && transform.childCount > 0)
					{			
						panClicked = true;
					}
				}
			}	
		}
		
		// Single-tap path, reached when the window passes with no second press. DisableTrash is
		// not checked here, so baking and the pan animation still work while binning is blocked.
		if (one_click && (Time.time - doubleTabTime) > delay)
		{
			
			if(Physics.Raycast(ray, out hitInfo) && !TheMainUISystem.isPause)
			{
				GameObject touchObject = hitInfo.transform.gameObject;
				
				if(touchObject.tag == "Pan" && touchObject.name == this.gameObject.name)
				{
					panClicked = false;
					// Cheese marks the pizza as ready for the oven; otherwise the tap only
					// animates the pan.
					if(transform.childCount > 0 && isCheeseFull == true)
					{
						MovePizzaForBaking ();
					}
					else if(transform.childCount > 0)
					{
						PlateClickedAnimate();
					}
				}
			}
			one_click = false; 
		}
	}

	///CHECK FOR BIN PLATE///
	void BinPan()
	{
		// isBin makes Update call AnimateBinProduct each frame, which flies child 0 to the bin and
		// destroys it. The fresh dough is parented afterwards, so it becomes the last child and
		// child 0 is still the binned pizza. Under subgoal 1 binning counts as a loss through
		// TrashLose.
		isBin = true;
		binAnimation.Play ();
		gameSoundController.GetComponent<GameSoundController>().TrashBinSound();
		if(TheLevelManager._subGoals_ID == 1)
		{
			systemController.GetComponent<TheMainUISystem>().TrashLose();
		}
		FreeThePan ();
		DefaultPizzaDough ();
	}
	/// <summary>
	/// DEFAULT MAIN PIZZA DOUGH
	/// </summary>
	void DefaultPizzaDough()
	{
		// Parenting before setting the scale makes the scale local to the pan. The position is
		// then set in world space, which overrides the pan position used at instantiation.
		GameObject defaultDough = Instantiate(pizzaDough, this.transform.position, Quaternion.Euler(0f, 0f, 0f));
		defaultDough.transform.parent = this.gameObject.transform;
		defaultDough.transform.localScale = new Vector3(1f, 1f, 1f);
		defaultDough.transform.position = new Vector3(0.4573167f, -0.3419497f, 0f);
	}

	///TO FREE PIZZA PLATE ONLY///
	void FreeThePan()
	{
		// Clears flags only; the pan's children and productValue are left unchanged.
		isSauceFull = false;
		isCheeseFull = false;
		isChickenFull = false;
		isMeatFull = false;
		isPrownsFull = false;
		isSausageFull = false;
		isVegetableFull = false;
		isMushroomFull = false;
		isOlivesFull = false;
	}
	/// <summary>
	/// Collects customers whose order matches child 0's productID into the game controller's
	/// requiredCustomer list. If any customer is seated and unserved, the product goes to the one
	/// that customerBasedOnWaitingTime leaves in lowest.
	/// </summary>
	void CustomerPlateDelivery()
	{
		availableCustomers = GameObject.FindGameObjectsWithTag("Customer");
		
		if(availableCustomers.Length > 0)
		{
			for(int i=0; i<availableCustomers.Length; i++)
			{	
				if(availableCustomers[i].GetComponent<TheCustomerController>().CheckOrder(this.transform.GetChild(0).GetComponent<TheProductController>().productID))
				{
					gameController.GetComponent<TheGameController>().requiredCustomer.Add(availableCustomers[i]);
				}
			}
			if(gameController.GetComponent<TheGameController>().requiredCustomer.Count > 0) 
			{
				for(int i=0; i<availableCustomers.Length; i++)
				{
					if(availableCustomers[i].GetComponent<TheCustomerController>().isOnSeat && !availableCustomers[i].GetComponent<TheCustomerController>().isCustomerGetProduct)
					{
						gameController.GetComponent<TheGameController>().customerBasedOnWaitingTime();
						correctCustomer = gameController.GetComponent<TheGameController>().lowest;
						gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
						
						isCustomer = true;
						if(correctCustomer.GetComponent<TheCustomerController>().GetOneProduct(this.transform.GetChild(0).GetComponent<TheProductController>().productID))
						{
							correctCustomer.tag = "Peoples";
							correctCustomer.GetComponent<TheCustomerController>().isCustomerGetProduct = true; 
						}
						gameSoundController.GetComponent<GameSoundController>().ProductDeliverySound();
						FreeThePan();

						DisableTrash = true;
						break;
					}
				}
			}
			gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
		}
	}
	/// <summary>
	/// ANIMATE RAW PIZZA, MOVE TO BAKE
	/// </summary>
	void MovePizzaForBaking()
	{
		// If every oven is full, currentOven keeps pointing at a full oven and the check below
		// stops the bake.
		FreeOven();
		if(currentOven.GetComponent<TheStoveController>().isStoveFull == false)
		{
			// Baking proceeds only while the stored P_TutClicki value is 2; any other value makes
			// the tap do nothing.
			if(PlayerPrefs.GetInt("P_TutClicki") == 2)
			{
				gameSoundController.GetComponent<GameSoundController>().FryingSound();
				// PlayerPrefs persists, so the Tutu_Active2 key makes this tutorial step start
				// only once across sessions.
				if(PlayerPrefs.GetString("Tutu_Active2") != "Active")
				{
					StartCoroutine(gameController.GetComponent<TheGameController>().PizzaGameTutorial03());
					PlayerPrefs.SetString("Tutu_Active2", "Active");
				}
				///BAKE RAW PIZZA
				GameObject rawPizza = this.gameObject.transform.GetChild(0).gameObject;
				rawPizza.transform.parent = currentOven.transform;
				// SetAsFirstSibling makes the pizza child 0 of the oven, which the BakeRawPizza
				// lookup below relies on.
				rawPizza.transform.SetAsFirstSibling();
				rawPizza.transform.position = new Vector3(currentOven.transform.position.x - 0.28f, currentOven.transform.position.y + 0.05f, currentOven.transform.position.z);
				rawPizza.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
				// Marking the oven full keeps FreeOven from choosing it again and lets the bake's
				// burn loop run. The coroutine reads currentOven before its first yield, so it
				// keeps this oven even if another pan changes currentOven later. The coroutine is
				// started on this pan, so it stops if the pan is destroyed.
				currentOven.GetComponent<TheStoveController>().isStoveFull = true;
				StartCoroutine(currentOven.transform.GetChild(0).GetComponent<TheProductController>().BakeRawPizza());
				// The coin value moves to the oven. For example, toppings adding 5 and 3 give
				// productValue 8, which FullProductValue receives before the pan's total drops to
				// 0.
				currentOven.GetComponent<TheStoveController>().FullProductValue(productValue);
				productValue = 0;
				FreeThePan();  
				DefaultPizzaDough ();
			}
		}
	}
	void FreeOven()
	{
		for(int i=0; i<allOvens.Length; i++)
		{	
			if(!allOvens[i].GetComponent<TheStoveController>().isStoveFull)
			{
				currentOven = allOvens[i];
				break;
			}
		}
	}
	///BIN ANIMATION///
	void AnimateBinProduct()
	{
		// Moves the product 23 units per second in x and y. Vector2.MoveTowards drops z, so this
		// assignment sets z to 0 and the next line puts the product at z -0.1 on every frame.
		this.transform.GetChild(0).transform.position = Vector2.MoveTowards(this.transform.GetChild(0).transform.position, binAnimation.transform.position, 23f * Time.deltaTime);
		this.transform.GetChild(0).transform.position = new Vector3(this.transform.GetChild(0).transform.position.x, this.transform.GetChild(0).transform.position.y, this.transform.GetChild(0).transform.position.z - 0.1f);
		
		Vector2 moveObj = new Vector2(this.transform.GetChild(0).transform.position.x, this.transform.GetChild(0).transform.position.y); 
		Vector2 binObj = new Vector2(binAnimation.transform.position.x, binAnimation.transform.position.y);
		
		// MoveTowards lands exactly on the target once it is within one step, so this equality
		// ends the flight.
		if(this.transform.childCount > 0 && moveObj == binObj)
		{
			isBin = false;
			DestroyPlate();
		}
	}

	///PRODUCT VALUE///
	public void ProductValue(int value)
	{
		productValue = productValue + value;
	}
	public void GoalScore()
	{
		// Main goal 1 calls CoinCounter with true, while goals 2 and 3 call it with false. Goal 3
		// also counts one dish, and MainGoalUI is refreshed for every goal id.
		if (TheLevelManager._mainGoals_ID == 1)
		{
			systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, true);
		} else if (TheLevelManager._mainGoals_ID == 2)
		{
			systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, false);
		}else if (TheLevelManager._mainGoals_ID == 3)
		{
			systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, false);
			systemController.GetComponent<TheMainUISystem>().DishesCount (1);
		}
			systemController.GetComponent<TheMainUISystem>().MainGoalUI();
	}

	///DESTROY ///
	void DestroyPlate()
	{
		Destroy(this.transform.GetChild(0).gameObject);
		// Resetting here makes the next product start its total from zero.
		productValue = 0;
	}

	///ANIMATION PLATE//
	void PlateClickedAnimate()
	{
		// While a delivery is in flight isCustomer is set, so the tap animation is skipped.
		if(!isCustomer)
		{
			StartCoroutine(gameController.GetComponent<TheGameController>().animatePan(this.gameObject));
		}
	}
}

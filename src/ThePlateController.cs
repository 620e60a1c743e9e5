/*
 * Handles taps on a serving plate and sends its product to a waiting customer or to the bin.
 * PlayerPlateTouch separates single from double taps for two plate kinds, tagged Plate and
 * H_Plate, and each kind has its own first-tap flag. A single tap on a finished product runs
 * CustomerPlateDelivery, which picks a customer through the game controller and sets isCustomer.
 * Update then flies the product to that customer, and on arrival AnimatePlateDelivery scores it
 * with GoalScore and destroys it. A double tap sets isBin instead, so Update flies the product
 * into the bin.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ThePlateController : MonoBehaviour
{
	public bool isBunFull;
	public bool isKekabFull;
	public bool isTopping_A_Full;
	public bool isTopping_B_Full;
	[Space(10)]
	public Transform customerPos;
	public bool isCustomer;
	public bool DisableTrash;
	public GameObject customerController;
	public int productValue;
	public Animation binAnimation;
	
	private bool isBin;
	private GameObject gameController;
	private GameObject systemController;
	private GameObject gameSoundController;
	private	RaycastHit hitInfo;
	private Ray ray;
	private float doubleTabTime;
	private bool one_click;
	private bool plateClicked;
	/// <summary>
	/// First-tap flag for H_Plate objects, kept apart from plateClicked so each tag has its own
	/// double-tap state.
	/// </summary>
	private bool hotdogPlateClicked; //+ Sausage
	public GameObject correctCustomer;
	public GameObject[] availableCustomers;

	/// <summary>
	/// Tip amount worked out in GoalScore while the boost is active.
	/// </summary>
	private float coinPercent;
	float delay = 0.17f;
	void Awake()
	{
		isCustomer = false;
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		customerController = GameObject.FindGameObjectWithTag ("Customer");
		systemController = GameObject.FindGameObjectWithTag ("SystemController");
		gameSoundController = GameObject.FindGameObjectWithTag ("GameSound");
	}
	// Update is called once per frame
	void Update () 
	{
		PlayerPlateTouch ();
		if (isCustomer == true) 
		{
			// The flight needs both a chosen customer and a product still on the plate.
			if (correctCustomer != null && this.gameObject.transform.childCount > 0)
			{ 
				AnimatePlateDelivery ();
			}
		
		}
		if (isBin == true) 
		{
			AnimateBinProduct ();
		}
	}
	///(PLAYER TOUCH CONTROLS)///
	void PlayerPlateTouch()
	{

		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		}

	// A double tap bins whatever is on the plate; unlike the pan, no filling flag is required.
	if(Input.GetMouseButtonDown (0))
		{	
			
			if (one_click)
			{ 	
				one_click = false;
				
				if(Physics.Raycast(ray, out hitInfo) && !DisableTrash && !TheMainUISystem.isPause)
				{	
					GameObject touchObject = hitInfo.transform.gameObject;
					
					// A plate reacts only when the hit object carries its own name and the tag
					// matches the flag that the first tap set.
					if(touchObject.tag == "Plate" && touchObject.name == this.gameObject.name && plateClicked)
					{
						plateClicked = false;
						if(transform.childCount > 0)
						{
							BinPlate();
						}
					}
					if(touchObject.tag == "H_Plate" && touchObject.name == this.gameObject.name && hotdogPlateClicked)
					{
						hotdogPlateClicked = false;
						if(transform.childCount > 0)
						{
							BinPlate();
						}
					}
				}
			
			} else {
				
				one_click = true;
				doubleTabTime = Time.time;
				
				if(Physics.Raycast(ray, out hitInfo) && !DisableTrash && !TheMainUISystem.isPause)
				{
					GameObject touchObject = hitInfo.transform.gameObject; 
					
					if(touchObject.tag == "Plate" && touchObject.name == this.gameObject.name && transform.childCount > 0)
					{			
						plateClicked = true;
					}
					if(touchObject.tag == "H_Plate" && touchObject.name == this.gameObject.name && transform.childCount > 0)
					{			
						hotdogPlateClicked = true;
					}
				}
			}	
		}
		
		// Single-tap path after the double-tap window closes, using the ray from the original
		// press.
		if (one_click && (Time.time - doubleTabTime) > delay)
		{			
			if(Physics.Raycast(ray, out hitInfo) && !TheMainUISystem.isPause)
			{
				GameObject touchObject = hitInfo.transform.gameObject;
				
				if(touchObject.tag == "Plate" && touchObject.name == this.gameObject.name)
				{
					plateClicked = false;
					// Kebab makes a plate deliverable in any scene, bun only in DonutGame. A
					// successful delivery clears the flags, so the bun check below does not
					// deliver a second time in the same tap.
					if(transform.childCount > 0 && isKekabFull == true)
					{
						CustomerPlateDelivery();
					}
					if(transform.childCount > 0 && isBunFull == true)
					{
						if(SceneManager.GetActiveScene().name == "DonutGame")
						{
							CustomerPlateDelivery();
						}
					}
					// This runs after any delivery. A delivery that found a customer has set
					// isCustomer, so PlateClickedAnimate then skips the ingredient animation.
					if(transform.childCount > 0)
					{
						PlateClickedAnimate();
					}
				}
				if(touchObject.tag == "H_Plate" && touchObject.name == this.gameObject.name)
				{
					hotdogPlateClicked = false;
					// Hot dog plates are delivered on the kebab flag alone.
					if(transform.childCount > 0 && isKekabFull == true)
					{
						CustomerPlateDelivery();
					}
					if(this.gameObject.transform.childCount > 0)
					{
						PlateClickedAnimate();
					}
				}
			}
			one_click = false; 
		}
	}
	///CHECK FOR BIN PLATE///
	void BinPlate()
	{
		// During the BurgerGame tutorial binning is refused and the flags stay set.
		if (SceneManager.GetActiveScene().name == "BurgerGame" && PlayerPrefs.GetString ("GameTutorial") != "Done") 
		{
			return;
		}
		// Unlike the pan, no new content is added, so once AnimateBinProduct destroys child 0 the
		// plate is left empty.
		isBin = true;
		binAnimation.Play ();
		gameSoundController.GetComponent<GameSoundController>().TrashBinSound();
		if(TheLevelManager._subGoals_ID == 1)
		{
			systemController.GetComponent<TheMainUISystem>().TrashLose();
		}
		///Free Plate
		isBunFull = false;
		isKekabFull = false;
		isTopping_A_Full = false;
		isTopping_B_Full = false;
	}

	///ANIMATION FOR/
	///CUSTOMER PLATE DELIVERY///
	void CustomerPlateDelivery()
	{
		if(SceneManager.GetActiveScene().name == "BurgerGame")
		{
			// In BurgerGame, delivery is allowed when the tutorial is Done and none of the K, C or
			// T tutorial keys is Active. Otherwise it is allowed only when TutClick is 5, so taps
			// at other tutorial steps do nothing.
			if(!(PlayerPrefs.GetString("GameTutorial") == "Done" && PlayerPrefs.GetString("GameTutorial_K") != "Active" && PlayerPrefs.GetString("GameTutorial_C") != "Active" && PlayerPrefs.GetString("GameTutorial_T") != "Active"))
			{
				if(PlayerPrefs.GetInt("TutClick") != 5)
				{
					return;
				}
			}
		}
		// Served customers are retagged Peoples below, so this search finds only customers who
		// still carry the Customer tag.
		availableCustomers = GameObject.FindGameObjectsWithTag("Customer");
		
		if(availableCustomers.Length > 0)
		{
			///CHECK PRODUCT FOR ALL THE CUSTOMERS
			for(int i=0; i<availableCustomers.Length; i++)
			{	
				// requiredCustomer on the game controller is shared state. It is filled here, used
				// by customerBasedOnWaitingTime, and cleared before this block ends so the next
				// delivery starts with an empty list.
				if(availableCustomers[i].GetComponent<TheCustomerController>().CheckOrder(this.transform.GetChild(0).GetComponent<TheProductController>().productID))
				{
					gameController.GetComponent<TheGameController>().requiredCustomer.Add(availableCustomers[i]);
				}
			}
			if(gameController.GetComponent<TheGameController>().requiredCustomer.Count > 0) 
			{
				for(int i=0; i<availableCustomers.Length; i++)
				{
					// This loop only checks that some customer is seated and not yet served. The
					// customer who receives the product is the one customerBasedOnWaitingTime
					// leaves in lowest, and break limits each tap to one delivery.
					if(availableCustomers[i].GetComponent<TheCustomerController>().isOnSeat && !availableCustomers[i].GetComponent<TheCustomerController>().isCustomerGetProduct)
					{
						gameController.GetComponent<TheGameController>().customerBasedOnWaitingTime();
						correctCustomer = gameController.GetComponent<TheGameController>().lowest;
						gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
						
						isCustomer = true; //ANIMATE PLATE DELIVERY.
						// Only when GetOneProduct returns true is the customer retagged Peoples
						// and marked as served; the plate flags are cleared either way.
						if(correctCustomer.GetComponent<TheCustomerController>().GetOneProduct(this.transform.GetChild(0).GetComponent<TheProductController>().productID))
						{
							correctCustomer.tag = "Peoples";
							correctCustomer.GetComponent<TheCustomerController>().isCustomerGetProduct = true;
						}
						gameSoundController.GetComponent<GameSoundController>().ProductDeliverySound();
						
						isBunFull = false;
						isKekabFull = false;
						isTopping_A_Full = false;
						isTopping_B_Full = false;
						
						// DisableTrash blocks both the double-tap bin and the first-tap marking
						// while the product is on its way.
						DisableTrash = true;
						if(SceneManager.GetActiveScene().name == "BurgerGame")
						{
							StartCoroutine(gameController.GetComponent<TheGameController>().GameTutorial05());
						}
						else if (SceneManager.GetActiveScene().name == "DonutGame")
						{
							StartCoroutine(gameController.GetComponent<TheGameController>().DonutGameTutorial04());
						}

						break;
					}
				}
			}
			gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
		}
	}

	void AnimatePlateDelivery()
	{
		// Moves the product 30 units per second in x and y. Vector2.MoveTowards drops z, so z is
		// set to 0 and then to -0.1 on every frame.
		this.transform.GetChild(0).transform.position = Vector2.MoveTowards(this.transform.GetChild(0).transform.position, correctCustomer.transform.position, 30f * Time.deltaTime);
		this.transform.GetChild(0).transform.position = new Vector3(this.transform.GetChild(0).transform.position.x, this.transform.GetChild(0).transform.position.y, this.transform.GetChild(0).transform.position.z - 0.1f);
		
		Vector2 moveObj = new Vector2(this.transform.GetChild(0).transform.position.x, this.transform.GetChild(0).transform.position.y); 
		Vector2 correctObj = new Vector2(correctCustomer.transform.position.x, correctCustomer.transform.position.y);
		
		// On arrival the order is confirmed, scored and removed. GoalScore must run before
		// DestroyPlate, because DestroyPlate resets productValue to 0.
		if(this.transform.childCount > 0 && moveObj == correctObj)
		{
			isCustomer = false;
			correctCustomer.GetComponent<TheCustomerController>().CorrectOrder(this.transform.GetChild(0).GetComponent<TheProductController>().productID);
			GoalScore();
			DestroyPlate();
		}
	}

	///BIN ANIMATION///
	void AnimateBinProduct()
	{
		// Same flight as the delivery but toward the bin at 23 units per second, and nothing is
		// scored on arrival.
		this.transform.GetChild(0).transform.position = Vector2.MoveTowards(this.transform.GetChild(0).transform.position, binAnimation.transform.position, 23f * Time.deltaTime);
		this.transform.GetChild(0).transform.position = new Vector3(this.transform.GetChild(0).transform.position.x, this.transform.GetChild(0).transform.position.y, this.transform.GetChild(0).transform.position.z - 0.1f);
		
		Vector2 moveObj = new Vector2(this.transform.GetChild(0).transform.position.x, this.transform.GetChild(0).transform.position.y); 
		Vector2 binObj = new Vector2(binAnimation.transform.position.x, binAnimation.transform.position.y);
		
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
	void GoalScore()
	{
		// With the boost active the customer tips 20% of the value, truncated. A productValue of
		// 12 gives 2.4, so 2 coins are added for a total of 14 and +2 is shown. A value of 4 gives
		// 0.8, which is below 1, so no tip is paid.
		if(TheBoostActivator.isRockLightActive)
		{
			coinPercent = productValue;
			coinPercent = (productValue / 100f) * 20f;
			print(((int)coinPercent) + " Coin Tip " + coinPercent + " ProductValue_" + productValue);
			if(coinPercent >= 1)
			{
				productValue = productValue + ((int)coinPercent);
				// Expects the customer's third child to hold the tip TextMesh as its first child
				// and to carry an Animator with a CoinTip state.
				correctCustomer.transform.GetChild(2).GetChild(0).GetComponent<TextMesh>().text = "+" + (int)coinPercent;
				correctCustomer.transform.GetChild(2).GetComponent<Animator>().Play("CoinTip");
			}
		}


		// Same goal handling as the pan, but with productValue already including any tip.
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
		productValue = 0;
	}
	///ANIMATION PLATE//
	void PlateClickedAnimate()
	{
		if(!isCustomer)
		{
			// Skipped while isCustomer is set, so a plate in delivery does not animate.
			StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(this.gameObject));
		}
	}
}

/*
 * Drives the cooking timeline of one product through its raw, ready and burned stages. Awake binds
 * the product to a stove held in static fields on TheIngredientController, chosen by productID,
 * and Start runs processRawIngredient for items that need it. Pizzas instead get BakeRawPizza,
 * which ThePanController starts after moving the pizza into its static currentOven. Both
 * coroutines set the stove's isProcessing, isProcessed and isOverburned flags at each stage
 * change, swap the product's look and play sounds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TheProductController : MonoBehaviour
{
	public Material[] productStages;
	[Header("Donut & Pizza Stages")]
	public Sprite[] donutProductStages;
	public bool needProcess;
	public int productID;
	[HideInInspector]
	public int coinValue;
	public ParticleSystem burnedSmoke;
	[SerializeField]
	private GameObject currentStove;
	private GameObject gameController;
	private GameObject gameSoundController;
	private GameObject systemController;
	public float _processingTiming;
	public float _burningTiming;
	/// <summary>
	/// Seconds for the raw stage, loaded per product from PlayerPrefs with 7 as the default.
	/// </summary>
	private float processTime;
	public float _Piz_processingTiming;
	public float _Piz_burningTiming;
	void Awake()
	{
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		gameSoundController = GameObject.FindGameObjectWithTag ("GameSound");
		systemController = GameObject.FindGameObjectWithTag ("SystemController");
		// Awake runs when the product is created, so the matching static stove must already be set
		// by then. Other IDs keep the serialized currentStove.
		if(productID == 1 || productID == 2)
		{
			currentStove = TheIngredientController.currentStove;
		}
		else if(productID == 3 || productID == 4)
		{
			currentStove = TheIngredientController.sausageStove;
		}
		else if (productID == 10)
		{
			currentStove = TheIngredientController.currentFryer;
		}
		coinValue = PlayerPrefs.GetInt(this.gameObject.name+"_Coin");
	}
	void Start () 
	{
		if(needProcess == true)
		{
			StartCoroutine(processRawIngredient());
		}
	}
	IEnumerator processRawIngredient()
	{
		currentStove.GetComponent<TheStoveController>().isProcessing = true;
		currentStove.GetComponent<TheStoveController>().isProcessed = false;
		currentStove.GetComponent<TheStoveController>().isOverburned = false;
		// The time key is chosen by object name: Ingredient_Kebab, Ingredient_Sausage or
		// Ingredient_Donut.
		if(!(this.gameObject.name == "Ingredient_Kebab"))
		{
			if(this.gameObject.name == "Ingredient_Sausage")
			{
				processTime = PlayerPrefs.GetFloat ("HotDogTime", 7.0f);
				//Hotdog
			} 
			else if(this.gameObject.name == "Ingredient_Donut")
			{
				processTime = PlayerPrefs.GetFloat ("DonutTime", 7.0f);
				//Donut
			}
		}
		else
		{
			processTime = PlayerPrefs.GetFloat ("KebabTime", 7.0f);
		}
		// Burn length comes from the stove, not from the product, so one stove burns every item at
		// the same pace.
		float burnTime = currentStove.GetComponent<TheStoveController>().grillBurnTimer;
		_processingTiming = 0.0f;
		
		while (_processingTiming < 1.0f)
		{
			// Progress is normalized to 0..1, with each frame adding deltaTime / processTime. With
			// the default 7 s at 60 frames per second each step adds about 0.0024, and the loop
			// ends after about 420 frames.
			_processingTiming += Time.deltaTime * (1.0f / processTime);
			yield return 0;
		}
		
		if(_processingTiming >= 1.0f) 
		{
			currentStove.GetComponent<TheStoveController>().isProcessing = false;
			currentStove.GetComponent<TheStoveController>().isProcessed = true;
			currentStove.GetComponent<TheStoveController>().isOverburned = false;
			gameSoundController.GetComponent<GameSoundController>().ProductReadySound();
			if(SceneManager.GetActiveScene().name == "BurgerGame")
			{
				// BurgerGame items use 3D materials and DonutGame items use sprites; index 1 is
				// the cooked stage in both.
				GetComponent<Renderer>().material = productStages[1];
				StartCoroutine(gameController.GetComponent<TheGameController>().GameTutorial03());
			} 
			else if(SceneManager.GetActiveScene().name == "DonutGame")
			{
				GetComponent<SpriteRenderer>().sprite = donutProductStages[1];
				gameController.GetComponent<TheGameController>().DonutGameTutorial02();
			}
			else
			{
				print("Scene Exception!");
			}

			_burningTiming = 0.0f;
			// The burn countdown starts as soon as the product is ready. It stops early only if
			// this component's object is destroyed, which ends the coroutine.
			while (_burningTiming < 1.0f)
			{
				_burningTiming += Time.deltaTime * (1.0f / burnTime);
				yield return 0;
			}
			if(_burningTiming >= 1.0f )
			{
				currentStove.GetComponent<TheStoveController>().isProcessing = false;
				currentStove.GetComponent<TheStoveController>().isProcessed = true;
				currentStove.GetComponent<TheStoveController>().isOverburned = true;
				gameSoundController.GetComponent<GameSoundController>().BurningSound();
				if(SceneManager.GetActiveScene().name == "BurgerGame")
				{
					StartCoroutine(gameController.GetComponent<TheGameController>().GameTutorial07());
				}
				// The smoke is parented to the product, so it moves and is destroyed with it.
				burnedSmoke = Instantiate(burnedSmoke, this.transform.position, Quaternion.Euler(-90, 0, 0)) as ParticleSystem;
				burnedSmoke.transform.parent = this.gameObject.transform;
				
				if(SceneManager.GetActiveScene().name == "BurgerGame")
				{
					GetComponent<Renderer>().material = productStages[2]; 
				} 
				else if(SceneManager.GetActiveScene().name == "DonutGame")
				{
					GetComponent<SpriteRenderer>().sprite = donutProductStages[2];
				}
				else
				{
					print("Scene Exception!");
				}
				// Burning counts as a loss under subgoal 3.
				if(TheLevelManager._subGoals_ID == 3)
				{
					systemController.GetComponent<TheMainUISystem>().FireLose();
				}

			}
		}
	}
	public IEnumerator BakeRawPizza()
	{
		// Read before the first yield, and StartCoroutine runs up to that point at once. The oven
		// chosen by the pan is therefore captured even if currentOven changes later.
		currentStove = ThePanController.currentOven;
		currentStove.GetComponent<TheStoveController>().isProcessing = true;
		currentStove.GetComponent<TheStoveController>().isProcessed = false;
		currentStove.GetComponent<TheStoveController>().isOverburned = false;
		processTime = PlayerPrefs.GetFloat ("OvenTime", 7.0f);
		float burnTime = currentStove.GetComponent<TheStoveController>().grillBurnTimer;
		_processingTiming = 0.0f;
		
		while (_processingTiming < 1.0f)
		{
			_processingTiming += Time.deltaTime * (1.0f / processTime);
			yield return 0;
		}
		
		if(_processingTiming >= 1.0f) 
		{
			currentStove.GetComponent<TheStoveController>().isProcessing = false;
			currentStove.GetComponent<TheStoveController>().isProcessed = true;
			currentStove.GetComponent<TheStoveController>().isOverburned = false;
			gameSoundController.GetComponent<GameSoundController>().ProductReadySound();
			// For ovens the ready stage is also reported as the Cooking status.
			currentStove.GetComponent<TheStoveController>().OvenStatusCondition("Cooking");
			
			_burningTiming = 0.0f;
			
			// The loop also stops once the oven is no longer full. A pizza removed in time leaves
			// _burningTiming below 1 and never burns.
			while (_burningTiming < 1.0f && currentStove.GetComponent<TheStoveController>().isStoveFull)
			{
				_burningTiming += Time.deltaTime * (1.0f / burnTime);
				yield return 0;
			}
			
			if(_burningTiming >= 1.0f )
			{
				currentStove.GetComponent<TheStoveController>().isProcessing = false;
				currentStove.GetComponent<TheStoveController>().isProcessed = true;
				currentStove.GetComponent<TheStoveController>().isOverburned = true;
				gameSoundController.GetComponent<GameSoundController>().BurningSound();
				currentStove.GetComponent<TheStoveController>().OvenStatusCondition("Burn");
				burnedSmoke = Instantiate(burnedSmoke, this.transform.position, Quaternion.Euler(-90, 0, 0)) as ParticleSystem;
				burnedSmoke.transform.parent = this.gameObject.transform;
				// For pizza, index 1 of donutProductStages is the burned look.
				GetComponent<SpriteRenderer>().sprite = donutProductStages[1];
				if(TheLevelManager._subGoals_ID == 3)
				{
					systemController.GetComponent<TheMainUISystem>().FireLose();
				}
			}
		}
	}
}

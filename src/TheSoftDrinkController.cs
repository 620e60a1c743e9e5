/*
 * Runs one soft-drink dispenser. A tap on this object's collider starts a timed fill, after which
 * a copy of the ready drink is placed under desiredPosition. Awake reads the fill duration, and
 * Start applies the stored upgrade level, which sets the glass sprite, the finished drink sprite
 * and the stored coin values of the three drinks. Update polls input each frame and redraws the
 * process bar from _drinkTiming, which the SoftDrinkDispensering coroutine raises from 0 to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TheSoftDrinkController : MonoBehaviour 
{

	public Sprite[] glassUpgrades;
	private GameObject gameSoundController;
	public GameObject softDrinkProcessBar, readyProduct, desiredPosition;
	private Sprite readySoftDrink;
	public bool drinkReady, dispensering;
	private int _coinValue;
	private RaycastHit hitInfo;
	private Ray ray;
	private float _drinkTiming, dispenserTiming = 7.0f;


	void Awake ()
	{
		gameSoundController = GameObject.FindGameObjectWithTag ("GameSound");
		// Fill duration in seconds, defaulting to 7. SoftDrinkDispensering plays a sound only for
		// exactly 7, 5 or 3.
		dispenserTiming = PlayerPrefs.GetFloat ("SoftDrinkTime", 7f);
	}

	void Start ()
	{		
		CheckUpgrade ();
		// Found by name, so the bar must be called ProcessBar_ plus this object's name; if none is
		// found, SoftDrinkTimerBar does nothing.
		softDrinkProcessBar = GameObject.Find ("ProcessBar_" + this.gameObject.name);
	}

	void Update ()
	{
		managePlayerTouch ();
		SoftDrinkTimerBar ();
	}

	void managePlayerTouch ()
	{
		// A drink counts as ready whenever desiredPosition holds a child, which is the placed
		// clone. This is recomputed every frame before the tap check, so removing the clone allows
		// dispensing again.
		if (desiredPosition.transform.childCount > 0)
		{
			drinkReady = true;
		} else
		{
			drinkReady = false;
		}	

		if (Input.GetMouseButtonDown (0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		} else
		{
			return;
		}

		if (Physics.Raycast (ray, out hitInfo) && !TheMainUISystem.isPause)
		{
			GameObject recipient = hitInfo.transform.gameObject;

			// Only a hit on an object tagged SoftDrink with this object's name counts, so several
			// dispensers can share one scene.
			if (recipient.tag == "SoftDrink" && recipient.name == this.gameObject.name)
			{
				if (drinkReady == false && dispensering == false)
				{
					// During the pizza tutorial, the tap only starts filling at tutorial step 2.
					if (PlayerPrefs.GetString ("PizzaGameTutorial") != "Done")
					{
						if (PlayerPrefs.GetInt ("P_TutClick") != 2)
						{
							return;
						}
					} 
					drinkReady = true;
					dispensering = true;
					// The coin value is read when filling starts, from the key CheckUpgrade wrote
					// for readyProduct's clone name.
					_coinValue = PlayerPrefs.GetInt (readyProduct.name + "(Clone)_Coin");
					StartCoroutine (SoftDrinkDispensering ());
				}
			}
		}
	}

	void CheckUpgrade ()
	{
		// A missing level key counts as 1 here. Levels 1, 2 and 3 set each drink's coin value to
		// 3, 5 and 7.
		if (PlayerPrefs.GetInt ("11_SoftDrink_Level", 1) == 1)
		{
			GetComponent<SpriteRenderer> ().sprite = glassUpgrades [0];
			readySoftDrink = readyProduct.GetComponent<TheProductController> ().donutProductStages [0];

			PlayerPrefs.SetInt ("PizPro_34_L0_Cola(Clone)_Coin", 3);
			PlayerPrefs.SetInt ("PizPro_35_L0_Funtaa(Clone)_Coin", 3);
			PlayerPrefs.SetInt ("PizPro_36_L0_Lemonade(Clone)_Coin", 3);
		} 
		else if (PlayerPrefs.GetInt ("11_SoftDrink_Level") == 2)
		{
			GetComponent<SpriteRenderer> ().sprite = glassUpgrades [1];
			readySoftDrink = readyProduct.GetComponent<TheProductController> ().donutProductStages [1];

			PlayerPrefs.SetInt ("PizPro_34_L0_Cola(Clone)_Coin", 5);
			PlayerPrefs.SetInt ("PizPro_35_L0_Funtaa(Clone)_Coin", 5);
			PlayerPrefs.SetInt ("PizPro_36_L0_Lemonade(Clone)_Coin", 5);
		}
		else if (PlayerPrefs.GetInt ("11_SoftDrink_Level") == 3)
		{
			GetComponent<SpriteRenderer> ().sprite = glassUpgrades [2];
			readySoftDrink = readyProduct.GetComponent<TheProductController> ().donutProductStages [2];

			PlayerPrefs.SetInt ("PizPro_34_L0_Cola(Clone)_Coin", 7);
			PlayerPrefs.SetInt ("PizPro_35_L0_Funtaa(Clone)_Coin", 7);
			PlayerPrefs.SetInt ("PizPro_36_L0_Lemonade(Clone)_Coin", 7);
		}
	}

	public IEnumerator SoftDrinkDispensering ()
	{
		if (dispenserTiming == 7f)
		{
			gameSoundController.GetComponent<GameSoundController> ().Jucier7secSound ();

		} 
		else if (dispenserTiming == 5f)
		{
			gameSoundController.GetComponent<GameSoundController> ().Jucier5secSound ();

		} 
		else if (dispenserTiming == 3f)
		{
			gameSoundController.GetComponent<GameSoundController> ().Jucier3secSound ();
		}

		_drinkTiming = 0.0f;

		while (_drinkTiming < 1.0f) 
		{
			// Progress rises by deltaTime / dispenserTiming per frame, so with a 7-second duration
			// it reaches 1 after about 7 seconds of frames.
			_drinkTiming += Time.deltaTime * (1.0f / dispenserTiming);
			yield return 0;
		}

		if (_drinkTiming >= 1.0f)
		{
			desiredPosition.GetComponent<SpriteRenderer> ().sprite = readySoftDrink;
			desiredPosition.GetComponent<DrinkReadyController> ().productID = readyProduct.GetComponent<TheProductController> ().productID;
			desiredPosition.GetComponent<SpriteRenderer> ().enabled = true;
			desiredPosition.GetComponent<DrinkReadyController> ().ProductValue (_coinValue);

			// desiredPosition is set up as the template and then cloned under itself. The clone's
			// collider and controller are disabled so that only desiredPosition reacts, and the
			// clone's presence as a child sets drinkReady.
			GameObject productClone = Instantiate (desiredPosition.gameObject, desiredPosition.transform.position, Quaternion.Euler (0f, 0f, 0f));
			productClone.transform.parent = desiredPosition.transform;
			productClone.transform.localScale = new Vector3 (1f, 1f, 1f);

			productClone.GetComponent<BoxCollider> ().enabled = false;
			productClone.GetComponent<DrinkReadyController> ().enabled = false;

			dispensering = false;
			gameSoundController.GetComponent<GameSoundController> ().ProductReadySound ();
		}
	}
		
	private void SoftDrinkTimerBar ()
	{
		if (softDrinkProcessBar != null)
		{
			// The bar shows once _drinkTiming is above 0, and its cutoff grows with progress. At 1
			// the value is 1/1.26 + 0.26 ≈ 1.054, past 1.05, so the second check hides the bar
			// once filling completes, until the next fill resets _drinkTiming to 0.
			if ((_drinkTiming / 1.26f) + 0.26f > 0.26f)
			{
				softDrinkProcessBar.GetComponent<MeshRenderer> ().enabled = true;
				softDrinkProcessBar.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				softDrinkProcessBar.GetComponent<Renderer> ().material.SetFloat ("_Cutoff", (_drinkTiming / 1.26f) + 0.23f);
			}

			if ((_drinkTiming / 1.26f) + 0.26f >= (1.05f))
			{
				softDrinkProcessBar.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				softDrinkProcessBar.GetComponent<MeshRenderer> ().enabled = false;
			}
		}
	}
}

/*
 * Brews a drink over a timed interval, shows its progress on a matching process bar, then flies
 * the finished drink to a customer and pays coins. Awake reads the glass upgrade and the brew time
 * from PlayerPrefs and finds shared scene objects by tag or name, and Start then runs the brewing
 * coroutine. Each frame Update refreshes the bar and, while isCustomer is set, moves the drink
 * toward the customer chosen by the glass controller. On arrival it scores, reports the order,
 * plays a sound and destroys the drink.
 */
using UnityEngine;
using System.Collections;

public class TheDrinkController : MonoBehaviour {

	public Material[] coffeeMaterials;
	float coffeeTimer = 7f;
	public GameObject[] allReadyProducts;
	public bool coffeeReady;
	public bool isCustomer;
	GameObject glassController;
	GameObject systemController;
	public GameObject readyProduct;
	public GameObject cokeProcessBar;
	GameObject gameSoundController;
	int _coinValue;
	float _cokeTiming;
	GameObject coke;
	GameObject curCustomer;
	bool isTargetCaptured;
	float coinPercent;

	void Awake () {
		// CheckUpgrade runs before anything reads readyProduct. An unset level counts as 1, and a
		// level outside 1 to 3 leaves readyProduct and coffeeMaterials as they were.
		CheckUpgrade();
		coffeeTimer = PlayerPrefs.GetFloat("ColaTime",7);
		glassController = GameObject.FindGameObjectWithTag("Coffee");
		systemController = GameObject.FindGameObjectWithTag("SystemController");
		cokeProcessBar = GameObject.Find("ProcessBar_" + this.gameObject.name);
		gameSoundController = GameObject.FindGameObjectWithTag("GameSound");
	}

	void Start () {
		StartCoroutine(CoffeeMaker());
	}

	void CheckUpgrade () {
		if(PlayerPrefs.GetInt("02_Glass_Level", 1) == 1){
			readyProduct = allReadyProducts[0];
			coffeeMaterials[1] = allReadyProducts[0].GetComponent<Renderer>().sharedMaterial;
		}
		else if(PlayerPrefs.GetInt("02_Glass_Level") == 2){
			readyProduct = allReadyProducts[1];
			coffeeMaterials[1] = allReadyProducts[1].GetComponent<Renderer>().sharedMaterial;
		}
		else if(PlayerPrefs.GetInt("02_Glass_Level") == 3){
			readyProduct = allReadyProducts[2];
			coffeeMaterials[1] = allReadyProducts[2].GetComponent<Renderer>().sharedMaterial;
		}
	}

	void Update () {
		if(isCustomer){
			AnimateProduct();
		}
		CokeTimerBar();
	}

	public IEnumerator CoffeeMaker () {
		_cokeTiming = 0;
		while (_cokeTiming < 1) {
			// Progress climbs from 0 to 1 over coffeeTimer seconds; with the default of 7 at 60
			// frames per second, each frame adds about 0.0024.
			_cokeTiming += Time.deltaTime * (1.0f / coffeeTimer);
			yield return 0;
		}
		if (_cokeTiming >= 1) {
			gameObject.GetComponent<Renderer>().material = coffeeMaterials[1];
			coffeeReady = true;
			gameSoundController.GetComponent<GameSoundController>().ProductReadySound();
		}
	}

	void CokeTimerBar () {
		if(cokeProcessBar != null){
			// The bar appears once progress is above zero, and its alpha cutoff follows it; at
			// progress 0.5 the cutoff is 0.5 / 1.26 + 0.23, about 0.627.
			if(_cokeTiming / 1.26f + 0.26f > 0.26f){
				cokeProcessBar.GetComponent<MeshRenderer>().enabled = true;
				cokeProcessBar.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				cokeProcessBar.GetComponent<Renderer>().material.SetFloat("_Cutoff", _cokeTiming / 1.26f + 0.23f);
			}
			// This turns true at progress of about 0.995, that is (1.05 - 0.26) * 1.26, so the bar
			// hides as brewing completes.
			if(_cokeTiming / 1.26f + 0.26f >= 1.05f){
				cokeProcessBar.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				cokeProcessBar.GetComponent<MeshRenderer>().enabled = false;
			}
		}
	}

	void AnimateProduct () {
		if(!isTargetCaptured){
			// The drink and customer are cached once per delivery; isTargetCaptured is cleared on
			// arrival so the next delivery reads them again.
			coke = glassController.GetComponent<TheGlassController>().prod;
			curCustomer = glassController.GetComponent<TheGlassController>().correctCustomer;
			isTargetCaptured = true;
		}
        coke.transform.position = Vector2.MoveTowards(coke.transform.position, curCustomer.transform.position, 20 * Time.deltaTime);
		Vector2 cokePos = new Vector2(coke.transform.position.x, coke.transform.position.y);  
		Vector2 customerPos = new Vector2(curCustomer.transform.position.x, curCustomer.transform.position.y);
		// MoveTowards lands exactly on the target once it is within a step, so this equality marks
		// arrival. Only x and y are compared.
		if(cokePos == customerPos){
			isCustomer = false;
			isTargetCaptured = false;
			GoalScore();
			curCustomer.GetComponent<TheCustomerController>().CorrectOrder(transform.GetChild(0).GetComponent<TheProductController>().productID);
			gameSoundController.GetComponent<GameSoundController>().ProductDeliverySound();
			Destroy(coke);
		}
	}

	void GoalScore () {
		_coinValue = PlayerPrefs.GetInt(readyProduct.name + "(Clone)_Coin");
		if(TheBoostActivator.isRockLightActive){
			coinPercent = _coinValue;
			// The boost tip is 15 percent of the base coins: 20 coins give a tip of 3 and a total
			// of 23. Any base under 7 gives a tip below 1, so no tip is paid.
			coinPercent = coinPercent / 100 * 15;
			print((int)coinPercent + " Coin Tip");
			if(coinPercent >= 1f){
				_coinValue += (int)coinPercent;
				curCustomer.transform.GetChild(2).GetChild(0).GetComponent<TextMesh>().text = "+" + (int)coinPercent;
				curCustomer.transform.GetChild(2).GetComponent<Animator>().Play("CoinTip");
			}
		}
		// Goal 1 passes true to CoinCounter and goals 2 and 3 pass false, and goal 3 also counts a
		// dish. Any other ID adds no coins, though MainGoalUI still runs.
		if(TheLevelManager._mainGoals_ID == 1){
			systemController.GetComponent<TheMainUISystem>().CoinCounter(_coinValue, true);
		}
		else if(TheLevelManager._mainGoals_ID == 2){
			systemController.GetComponent<TheMainUISystem>().CoinCounter(_coinValue, false);
		}
		else if(TheLevelManager._mainGoals_ID == 3){
			systemController.GetComponent<TheMainUISystem>().CoinCounter(_coinValue, false);
			systemController.GetComponent<TheMainUISystem>().DishesCount(1);
		}	
		systemController.GetComponent<TheMainUISystem>().MainGoalUI();
	}
}

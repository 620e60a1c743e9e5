using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// The level map of a restaurant ("Level" burger, "LevelDonut" donut, "PizzaLevel" pizza). Opening a
/// level sets the statics the kitchen reads: its number, goals, customers and their patience.
/// </summary>
public class TheLevelManager : MonoBehaviour {

	public static int currentLevel;
	public static int _mainGoals_ID;		// 1 coins, 2 likes, 3 dishes
	public static int _subGoals_ID;			// 0 none, 1 trash, 2 lost customers, 3 burned items
	public static int _levelCondition_ID;	// 2: customers running out short of the target offer the boost chance
	public static int _targetCustomers;
	public static int targetDishes;
	public static float customerWaitTime;
	public static int targetGoal;			// coins, likes or dishes to reach
	public static int subGoalAllowance;		// trashed, lost or burned items allowed
	public static int lastLevel;			// this restaurant's last level

	public GameObject levelPanel;
	public Text levelNumber, mainGoal, subGoal;
	public GameObject[] boostButtons;
	public GameObject ratePanel;
	public Image loadingBar;
	public AudioClip buttonSound;

	private AudioSource audioSource;
	private Animator levelPanelAnim, ratePanelAnim;
	private AsyncOperation asyncOperation;

	void Awake () {
		audioSource = GetComponent<AudioSource> ();
		levelPanelAnim = levelPanel.GetComponent<Animator> ();
		ratePanelAnim = ratePanel.GetComponent<Animator> ();
	}

	void Start () {

		// The kitchens stop the background music, so the map starts it again.
		FindObjectOfType<TheBackgroundMusic> ().PlayMusic ();

		// A map starts with every boost toggle off, so no boost left on elsewhere is paid on Play.
		TheBoostActivator.isRapidActive = false;
		TheBoostActivator.isStereoActive = false;
		TheBoostActivator.isRockLightActive = false;

		// TheUpgradeManager runs its tutorial while "UpgradeTut" is 1 and ends it with 2.
		if (PlayerPrefs.GetInt ("UpgradeTut") == 0) {
			PlayerPrefs.SetInt ("UpgradeTut", 1);
		}

		// The rate pop-up shows once 5 kitchens have been started.
		if (PlayerPrefs.GetInt ("RateUs", 1) >= 5) {
			ratePanel.SetActive (true);
		}
	}

	// The highest level open on this map: burger counts completed levels, donut and pizza keep the
	// highest open one.
	int OpenLevel () {
		if (SceneManager.GetActiveScene ().name == "Level") {
			return PlayerPrefs.GetInt ("UnlockLevel") + 1;
		} else if (SceneManager.GetActiveScene ().name == "LevelDonut") {
			return PlayerPrefs.GetInt ("UnlockDonutLevel", 1);
		}
		return PlayerPrefs.GetInt ("UnlockPizzaLevel", 1);
	}

	public void LevelButton (int level) {

		if (level > OpenLevel ()) {
			return;
		}
		audioSource.PlayOneShot (buttonSound);
		SetLevel (level);

		levelPanel.SetActive (true);
		levelPanelAnim.Play ("LevelPanel_IN");
		levelNumber.text = "Level " + level;
		if (_mainGoals_ID == 1) {
			mainGoal.text = "Earn " + targetGoal + " Coins";
		} else if (_mainGoals_ID == 2) {
			mainGoal.text = "Get " + targetGoal + " Likes";
		} else {
			mainGoal.text = "Serve " + targetGoal + " Dishes";
		}
		mainGoal.text += " from " + _targetCustomers + " Customers";

		if (_subGoals_ID == 1) {
			subGoal.text = "Trash no more than " + subGoalAllowance + " Items";
		} else if (_subGoals_ID == 2) {
			subGoal.text = "Lose no more than " + subGoalAllowance + " Customers";
		} else if (_subGoals_ID == 3) {
			subGoal.text = "Burn no more than " + subGoalAllowance + " Items";
		} else {
			subGoal.text = "";
		}
	}

	// One rule for every level: more customers, less patience and a goal that turns in coins, likes
	// and dishes as the level grows. Every customer served, with one dish at least, meets the goal.
	void SetLevel (int level) {
		if (SceneManager.GetActiveScene ().name == "Level") {
			lastLevel = 30;
		} else {
			lastLevel = 60;
		}

		currentLevel = level;
		_mainGoals_ID = 1 + (level - 1) % 3;
		_subGoals_ID = (level - 1) % 4;
		if (level % 5 == 0) {
			_levelCondition_ID = 2;
		} else {
			_levelCondition_ID = 1;
		}
		_targetCustomers = 4 + level * 12 / lastLevel;
		customerWaitTime = 60 - level * 25 / lastLevel;
		subGoalAllowance = 3;

		// From level 5 customers order one or two dishes and above level 10 up to three;
		// TheCustomerController keeps enough of them ordering two or more to reach this many.
		if (level > 10) {
			targetDishes = _targetCustomers + _targetCustomers / 2;
		} else {
			targetDishes = _targetCustomers;
		}

		if (_mainGoals_ID == 1) {
			targetGoal = _targetCustomers * 3;
		} else if (_mainGoals_ID == 2) {
			targetGoal = _targetCustomers - _targetCustomers / 4;
		} else {
			targetGoal = targetDishes;
		}
	}

	public void PlayButton () {
		audioSource.PlayOneShot (buttonSound);

		// TheBoostActivator only shows the count less one; the boosts are paid here.
		if (TheBoostActivator.isRapidActive) {
			PlayerPrefs.SetInt ("TotalRapidCook", PlayerPrefs.GetInt ("TotalRapidCook") - 1);
		}
		if (TheBoostActivator.isStereoActive) {
			PlayerPrefs.SetInt ("TotalStereo", PlayerPrefs.GetInt ("TotalStereo") - 1);
		}
		if (TheBoostActivator.isRockLightActive) {
			PlayerPrefs.SetInt ("TotalRockLight", PlayerPrefs.GetInt ("TotalRockLight") - 1);
		}

		if (SceneManager.GetActiveScene ().name == "Level") {
			StartCoroutine (LoadingScreen ("BurgerGame"));
		} else if (SceneManager.GetActiveScene ().name == "LevelDonut") {
			StartCoroutine (LoadingScreen ("DonutGame"));
		} else if (SceneManager.GetActiveScene ().name == "PizzaLevel") {
			StartCoroutine (LoadingScreen ("PizzaGame"));
		}
	}

	public void LevelCancel () {
		audioSource.PlayOneShot (buttonSound);
		levelPanelAnim.Play ("LevelPanel_OUT");
	}

	// Runs when the level pop-up's closing clip ends: nothing unpaid stays on.
	public void LevelCancelEvent () {
		levelPanel.SetActive (false);
		TheBoostActivator.isRapidActive = false;
		TheBoostActivator.isStereoActive = false;
		TheBoostActivator.isRockLightActive = false;
		foreach (GameObject boost in boostButtons) {
			boost.transform.GetChild (0).gameObject.SetActive (false);
		}
	}

	public void RateButton () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.kitchenrushgame");
		PlayerPrefs.SetInt ("RateUs", 0);
		ratePanel.SetActive (false);
	}

	public void RateLater () {
		audioSource.PlayOneShot (buttonSound);
		ratePanelAnim.Play ("RatePanel_OUT");
	}

	public void RateLaterEvent () {
		ratePanel.SetActive (false);
	}

	public void UpgradeButton () {
		audioSource.PlayOneShot (buttonSound);
		if (SceneManager.GetActiveScene ().name == "Level") {
			StartCoroutine (LoadingScreen ("Upgrade"));
		} else if (SceneManager.GetActiveScene ().name == "LevelDonut") {
			StartCoroutine (LoadingScreen ("DonutUpgrade"));
		} else if (SceneManager.GetActiveScene ().name == "PizzaLevel") {
			StartCoroutine (LoadingScreen ("PizzaUpgrade"));
		}
	}

	// InAppManager.BackButton returns to the map by this value.
	public void ShopButton () {
		audioSource.PlayOneShot (buttonSound);
		if (SceneManager.GetActiveScene ().name == "Level") {
			InAppManager.sceneValue = -1;
		} else if (SceneManager.GetActiveScene ().name == "LevelDonut") {
			InAppManager.sceneValue = 1;
		} else if (SceneManager.GetActiveScene ().name == "PizzaLevel") {
			InAppManager.sceneValue = 3;
		}
		StartCoroutine (LoadingScreen ("InAppShop"));
	}

	public void BackButton () {
		audioSource.PlayOneShot (buttonSound);
		StartCoroutine (LoadingScreen ("ShopStage"));
	}

	IEnumerator LoadingScreen (string level) {

		asyncOperation = SceneManager.LoadSceneAsync (level);
		while (!asyncOperation.isDone) {
			loadingBar.fillAmount = asyncOperation.progress + 0.1f;
			yield return null;
		}
	}
}

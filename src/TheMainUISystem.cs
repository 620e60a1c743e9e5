using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The kitchen's HUD and referee, on the object tagged "SystemController": it counts the score
/// towards the level's goal, spends the sub goal's allowance, stops the arrivals once the level's
/// customers have come, and ends the level won or lost.
/// </summary>
public class TheMainUISystem : MonoBehaviour {

	public static bool isPause;

	// Customers still to leave; the customers' end-of-level check waits for 0.
	public int tempTargetCustomers;
	public bool targetMeet;

	public Text goalText, subGoalText, customersText, coinsText;
	public GameObject pausePanel, wonPanel, lostPanel, boostChancePanel;

	private GameObject gameController;
	private GameObject gameSoundController;
	private int goalCount, coins, customersCome, customersToCome, allowanceUsed;
	private bool isGameOver;
	private float timeScaleBeforePause;

	void Awake () {

		// Both outlive the scene, so a kitchen always starts running.
		isPause = false;
		Time.timeScale = 1;

		gameController = GameObject.FindGameObjectWithTag ("GameController");
		gameSoundController = GameObject.FindGameObjectWithTag ("GameSound");

		customersToCome = TheLevelManager._targetCustomers;
		tempTargetCustomers = TheLevelManager._targetCustomers;
		targetMeet = false;

		MainGoalUI ();
		SubGoalUI ();
		customersText.text = tempTargetCustomers.ToString ();
		coinsText.text = "0";
	}

	void LateUpdate () {

		// TheGameController turns arrivals back on after each one; once the level's customers
		// have all come they stay off.
		if (customersCome >= customersToCome) {
			gameController.GetComponent<TheGameController> ().canCreateNewCustomer = false;

			// The customers only end a condition-2 level short of its target; a condition-1
			// level is lost once its last customer has gone.
			if (tempTargetCustomers == 0 && !targetMeet && TheLevelManager._levelCondition_ID == 1
				&& FindObjectOfType<TheCustomerController> () == null) {
				GameOverLost ();
			}
		}
	}

	// Every delivery's coins; on coin levels they count towards the goal too.
	public void CoinCounter (int value, bool isCoinGoal) {
		coins += value;
		PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") + value);
		coinsText.text = coins.ToString ();
		if (isCoinGoal) {
			goalCount += value;
		}
	}

	public void DishesCount (int dishes) {
		goalCount += dishes;
	}

	public void LikesCount (bool liked) {
		if (liked) {
			goalCount++;
		}
	}

	public void MainGoalUI () {
		goalText.text = goalCount + "/" + TheLevelManager.targetGoal;
		if (goalCount >= TheLevelManager.targetGoal) {
			targetMeet = true;
		}
	}

	public void CountCustomers () {
		customersCome++;
	}

	// Runs as a customer starts to leave, before its last dish is scored, so it only counts.
	public void TargetCustomerUI () {
		if (tempTargetCustomers > 0) {
			tempTargetCustomers--;
		}
		customersText.text = tempTargetCustomers.ToString ();
	}

	public void TrashLose () {
		SubGoalLose ();
	}

	public void FireLose () {
		SubGoalLose ();
	}

	public void CustomerLose () {
		SubGoalLose ();
	}

	void SubGoalLose () {
		allowanceUsed++;
		SubGoalUI ();
		if (allowanceUsed > TheLevelManager.subGoalAllowance) {
			GameOverLost ();
		}
	}

	void SubGoalUI () {
		if (TheLevelManager._subGoals_ID == 0) {
			subGoalText.text = "";
		} else {
			subGoalText.text = allowanceUsed + "/" + TheLevelManager.subGoalAllowance;
		}
	}

	public void GameOverWon () {
		if (isGameOver) {
			return;
		}
		isGameOver = true;
		wonPanel.SetActive (true);
		gameSoundController.GetComponent<GameSoundController> ().LevelSuccessSound ();

		// The map's progress only moves forward: burger counts completed levels, donut and pizza
		// keep the highest open one. The last level opens the next restaurant.
		int level = TheLevelManager.currentLevel;
		if (SceneManager.GetActiveScene ().name == "BurgerGame") {
			if (PlayerPrefs.GetInt ("UnlockLevel") < level) {
				PlayerPrefs.SetInt ("UnlockLevel", level);
			}
			if (level == TheLevelManager.lastLevel) {
				PlayerPrefs.SetString ("BurgerStage", "Done");
			}
		} else if (SceneManager.GetActiveScene ().name == "DonutGame") {
			if (PlayerPrefs.GetInt ("UnlockDonutLevel") < level + 1) {
				PlayerPrefs.SetInt ("UnlockDonutLevel", level + 1);
			}
			if (level == TheLevelManager.lastLevel) {
				PlayerPrefs.SetString ("DonutStage", "Done");
			}
		} else if (SceneManager.GetActiveScene ().name == "PizzaGame") {
			if (PlayerPrefs.GetInt ("UnlockPizzaLevel") < level + 1) {
				PlayerPrefs.SetInt ("UnlockPizzaLevel", level + 1);
			}
		}
		ClearBoosts ();
	}

	void GameOverLost () {
		if (isGameOver) {
			return;
		}
		isGameOver = true;
		boostChancePanel.SetActive (false);
		lostPanel.SetActive (true);
		gameSoundController.GetComponent<GameSoundController> ().LevelFailSound ();
		ClearBoosts ();
	}

	void ClearBoosts () {
		TheBoostActivator.isRapidActive = false;
		TheBoostActivator.isStereoActive = false;
		TheBoostActivator.isRockLightActive = false;
	}

	// The customers ran out short of the target on a condition-2 level.
	public void GameoverBoostChance () {
		if (!isGameOver) {
			boostChancePanel.SetActive (true);
		}
	}

	// The boost chance: 5 gems buy 3 more customers.
	public void BoostChanceYes () {
		if (PlayerPrefs.GetInt ("TotalGems") < 5) {
			GameOverLost ();
			return;
		}
		PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt ("TotalGems") - 5);
		boostChancePanel.SetActive (false);
		customersToCome += 3;
		tempTargetCustomers += 3;
		customersText.text = tempTargetCustomers.ToString ();
		gameController.GetComponent<TheGameController> ().canCreateNewCustomer = true;
	}

	public void BoostChanceNo () {
		GameOverLost ();
	}

	public void PauseButton () {
		isPause = true;
		timeScaleBeforePause = Time.timeScale;
		Time.timeScale = 0;
		gameSoundController.GetComponent<GameSoundController> ().PauseMusic ();
		pausePanel.SetActive (true);
	}

	public void ResumeButton () {
		pausePanel.GetComponent<Animator> ().Play ("PausePanel_OUT");
	}

	// Runs when the pause panel's closing clip ends.
	public void PausePanel_Event () {
		pausePanel.SetActive (false);
		isPause = false;
		Time.timeScale = timeScaleBeforePause;
		gameSoundController.GetComponent<GameSoundController> ().UnPauseMusic ();
	}

	public void RetryButton () {
		Time.timeScale = 1;
		isPause = false;
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}

	public void HomeButton () {
		Time.timeScale = 1;
		isPause = false;
		if (SceneManager.GetActiveScene ().name == "BurgerGame") {
			SceneManager.LoadScene ("Level");
		} else if (SceneManager.GetActiveScene ().name == "DonutGame") {
			SceneManager.LoadScene ("LevelDonut");
		} else if (SceneManager.GetActiveScene ().name == "PizzaGame") {
			SceneManager.LoadScene ("PizzaLevel");
		}
	}
}

/*
 * Runs an upgrade screen shared by the burger, donut and pizza scenes, branching on the active
 * scene's name. On confirmation it takes the product picked through
 * TheProductUpgrader.currentProductClicked, raises its level, spawns a particle effect, deducts
 * the cost from the saved coin total and refreshes the display. In the Upgrade scene, a short
 * tutorial keyed on UpgradeTut and UTP in PlayerPrefs guides the first fryer upgrade and finishes
 * after the confirmation. Buttons load levels or the in-app shop asynchronously while filling the
 * loading bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TheUpgradeManager : MonoBehaviour {

	private AudioSource audiosource;
	public AudioClip PanelInSound;
	public AudioClip PanelOutSound;
	public AudioClip upgradedSound;
	public AudioClip buttonSound;

	public GameObject confirmPanel;

	public Text coinScore;

	private AsyncOperation asyncOperation;
	private GameObject productController;
	public Image loadingBar;
	[Header("Tutorial")]
	[Space]
	public GameObject tutorialPanel;
	public GameObject tutorialChef;
	/// <summary>
	/// Tutorial, TutorialEnd and Update index entries 0 and 1, so the array needs at least two
	/// guides.
	/// </summary>
	public GameObject[] tutorialGuides;

	public GameObject [] particleEffects;

	void Start () {

		coinScore.text =PlayerPrefs.GetFloat("TotalCoins",0).ToString();

		audiosource = GameObject.FindGameObjectWithTag ("UpgradeSound").GetComponent<AudioSource> ();

		if (audiosource.mute == false && PlayerPrefs.GetInt ("SoundSetting") == 1) {
			audiosource.mute = true;

		} else if (audiosource.mute == true && PlayerPrefs.GetInt ("SoundSetting") != 1) {
			audiosource.mute = false;

		}



		if (SceneManager.GetActiveScene ().name == "Upgrade") {
			
			StartCoroutine (Tutorial ());
		}
	}

	void Update(){
		// Switches to the second guide only once, because it sets UTP to 2, and it requires UTP to
		// already be 1.
		if (SceneManager.GetActiveScene ().name == "Upgrade" && PlayerPrefs.GetInt ("UpgradeTut") == 1 && PlayerPrefs.GetInt ("UTP") == 1
			&& PlayerPrefs.GetFloat ("TotalCoins") >= 300 && PlayerPrefs.GetInt ("01_BurgerFryer_Level") <= 1) {
			
			PlayerPrefs.SetInt ("UTP", 2);
			tutorialChef.SetActive (false);
			tutorialGuides [0].SetActive (false);
			tutorialGuides [1].SetActive (true);
		}
	}

	public IEnumerator Tutorial(){
		// Starts only while the tutorial is pending (UpgradeTut is 1), the player holds at least
		// 300 coins, and the fryer is at level 1 or below. Otherwise the coroutine ends at once.
		if (PlayerPrefs.GetInt ("UpgradeTut") == 1 && PlayerPrefs.GetFloat ("TotalCoins") >= 300 && PlayerPrefs.GetInt ("01_BurgerFryer_Level") <= 1) {
			
			tutorialPanel.SetActive (true);
			yield return new WaitForSeconds (1.5f);
			tutorialPanel.GetComponent<Image> ().enabled = false;
			tutorialGuides [0].SetActive (true);
			yield return new WaitForSeconds (0.5f);
			tutorialChef.transform.GetChild (0).GetComponent<Text> ().text = " TAP \n to upgrade the item!";
		}
	}

	public IEnumerator TutorialEnd(){
		if (PlayerPrefs.GetInt ("UpgradeTut") == 1) {
			
			tutorialGuides [1].SetActive (false);
			yield return new WaitForSeconds (0f);
			tutorialPanel.GetComponent<Image> ().enabled = false;
			tutorialGuides [0].SetActive (true);
			tutorialGuides [0].GetComponent<Image> ().enabled = false;
			tutorialGuides [0].transform.GetChild (1).gameObject.SetActive (false);
			// Setting UpgradeTut to 2 ends the tutorial for good, since both Tutorial and
			// TutorialEnd require it to be 1.
			PlayerPrefs.SetInt ("UpgradeTut", 2);

			yield return new WaitForSeconds (0.5f);
			tutorialPanel.GetComponent<Image> ().enabled = true;
			tutorialChef.SetActive (true);
			tutorialChef.transform.GetChild (0).GetComponent<Text> ().text = " Fantastic!\n Now continue & become \n the Master Chef! ";
			yield return new WaitForSeconds (3f);
			tutorialChef.SetActive (false);
			tutorialPanel.GetComponent<Image> ().enabled = false;
		}
	}


	public void GoToLevel(){
		audiosource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("Level"));
	}
	public void GoToDonutLevel(){
		audiosource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("LevelDonut"));
	}
	public void GoToPizzaLevel(){
		audiosource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("PizzaLevel"));
	}

	public void UpgradeConfirm_Yes(){
		// The clicked product's GameObject name plus "_Level" forms the key for its saved level.
		productController = TheProductUpgrader.currentProductClicked;
			
		UpgradedSound ();

		// Going from level 1 to 2 costs exactly the product price. Any other saved level upgrades
		// nothing, but the panel still closes.
		if (PlayerPrefs.GetInt(productController.name + "_Level") == 1) {
			productController.GetComponent<TheProductUpgrader>().UpgradeLevel2();

			Instantiate (particleEffects [0], productController.transform.position, Quaternion.Euler(0,0,0));
		

			PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") - productController.GetComponent<TheProductUpgrader>().productPrice);



		} else if (PlayerPrefs.GetInt(productController.name + "_Level") == 2) {
			productController.GetComponent<TheProductUpgrader>().UpgradeLevel3();

			Instantiate (particleEffects [1], productController.transform.position, Quaternion.Euler(0,0,0));
		

			// The cost from level 2 to 3 depends on the scene. For a price of 200: Upgrade deducts
			// 200 + 100 = 300, DonutUpgrade deducts (int)(200 * 2.5) = 500, and PizzaUpgrade
			// deducts 600. Any other scene name deducts nothing.
			if (SceneManager.GetActiveScene ().name == "Upgrade") {
				PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") - (productController.GetComponent<TheProductUpgrader> ().productPrice + productController.GetComponent<TheProductUpgrader> ().productPrice / 2));

			} else if (SceneManager.GetActiveScene ().name == "DonutUpgrade") {
				PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") - (int)(productController.GetComponent<TheProductUpgrader> ().productPrice * 2.5f));

			} else if (SceneManager.GetActiveScene ().name == "PizzaUpgrade") {
				PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") - (productController.GetComponent<TheProductUpgrader> ().productPrice * 3f));

			}
		}


		confirmPanel.SetActive (false);
		// Refreshes the displayed total from PlayerPrefs after the deduction.
		coinScore.text = PlayerPrefs.GetFloat("TotalCoins",0).ToString();

		if (SceneManager.GetActiveScene ().name == "Upgrade") {
			// Runs after every confirmation in the Upgrade scene, but TutorialEnd does nothing
			// unless UpgradeTut is still 1.
			StartCoroutine (TutorialEnd ());
		}
	}

	//Sound
	public void PanelPopup_IN(){
		audiosource.PlayOneShot(PanelInSound, 0.5f * 0.6f);
	}

	public void PanelPopup_OUT(){
		audiosource.PlayOneShot(PanelOutSound, 0.5f * 0.6f);
	}

	public void UpgradedSound(){
		audiosource.PlayOneShot(upgradedSound, 0.36f);
	}

	public void InAppButton(){
		audiosource.PlayOneShot(buttonSound, 1.0f);
		if (SceneManager.GetActiveScene ().name == "Upgrade") {
			// Each upgrade scene passes its own value to InAppManager.sceneValue before loading
			// the shop. Any other scene only plays the button sound.
			InAppManager.sceneValue = -2;
			StartCoroutine (LoadingScreen ("InAppShop"));

			

		} else if (SceneManager.GetActiveScene ().name == "DonutUpgrade") {
			InAppManager.sceneValue = 2;
			StartCoroutine (LoadingScreen ("InAppShop"));
			

		}else if (SceneManager.GetActiveScene ().name == "PizzaUpgrade") {
			InAppManager.sceneValue = -3;
			StartCoroutine (LoadingScreen ("InAppShop"));
		}

	}

	IEnumerator LoadingScreen(string level){

		asyncOperation =  SceneManager.LoadSceneAsync (level);
		while(!asyncOperation.isDone){	

			// Same fill rule as the other loading screens: progress stops at 0.9 while loading, so
			// adding 0.1 lets the bar reach 1.
			loadingBar.fillAmount = asyncOperation.progress + 0.1f;
			yield return null;
		}
	}

}

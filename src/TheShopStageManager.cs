/*
 * Runs the shop stage screen. It mutes its tagged audio source when SoundSetting is 1, unlocks the
 * donut and pizza shops once the previous stage is saved as done, and shows the saved coin total.
 * Buttons and Escape load the chosen level or the main menu asynchronously through LoadingScreen,
 * which fills the loading bar.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class TheShopStageManager : MonoBehaviour {

	private AsyncOperation asyncOperation;
	public Image loadingBar;
	public AudioClip buttonSound;
	private AudioSource audioSource;
	public GameObject donutLock;
	public GameObject pizzaLock;
	public Text coinsNumber;

	void Awake () {
		// Found in Awake so the source already exists when Start applies the mute setting.
		audioSource = GameObject.FindGameObjectWithTag ("ShopStage").GetComponent<AudioSource> ();
	}

	void Start () {

		if (audioSource.mute == false && PlayerPrefs.GetInt ("SoundSetting") == 1) {
			audioSource.mute = true;

		} else if (audioSource.mute == true && PlayerPrefs.GetInt ("SoundSetting") != 1) {
			audioSource.mute = false;
		
		}


		// Stages unlock in a chain: finishing the burger stage opens the donut shop, and finishing
		// the donut stage opens the pizza shop.
		if (PlayerPrefs.GetString ("BurgerStage") == "Done") {
			donutLock.SetActive (false);
		}

		if (PlayerPrefs.GetString ("DonutStage") == "Done") {
			pizzaLock.SetActive (false);
		}


		coinsNumber.text = PlayerPrefs.GetFloat ("TotalCoins").ToString();
	
	}
	
	// Update is called once per frame
	void Update () {

		// Once the menu is loading, a further press starts no second load.
		if(Input.GetKeyDown(KeyCode.Escape) && asyncOperation == null){

			// Activates the loading bar's parent first so the bar is visible during the load.
			loadingBar.transform.parent.gameObject.SetActive (true);
			StartCoroutine (LoadingScreen("MainMenu"));
		}
	
	
	}

	public void BurgerShop(){
		audioSource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("Level"));
	}

	public void DonutShop(){
		audioSource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("LevelDonut"));
	}
	public void PizzaShop(){
		audioSource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("PizzaLevel"));
	}


	IEnumerator LoadingScreen(string levelName){

		asyncOperation =  SceneManager.LoadSceneAsync (levelName);
		while(!asyncOperation.isDone){	

			// Progress stops at 0.9 while loading, so adding 0.1 lets the bar reach 1.
			loadingBar.fillAmount = asyncOperation.progress + 0.1f;
			yield return null;
		}

	}

	public void BackButton(){
		audioSource.PlayOneShot(buttonSound, 1.0f);
		StartCoroutine (LoadingScreen ("MainMenu"));
	}
}

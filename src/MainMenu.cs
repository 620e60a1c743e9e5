/*
 * Drives the main menu. On start it seeds first-run rewards in PlayerPrefs, caches the panel
 * animators and the tagged audio source, and restores the music and sound toggles from saved
 * settings. Update keeps the audio source's mute in step with SoundSetting, opens the exit panel
 * on Escape, and shows a result message once whenever the static isvideoAd flag is set. UI buttons
 * toggle settings, play panel in and out animations, open store pages, pass ad requests to
 * AdsManager.Instance, and load the shop scene asynchronously while filling the loading bar.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Shared result flag for the rewarded video. Update treats 1 as a reward and -1 as
	/// unavailable, then resets it to 0 so each result is shown only once.
	/// </summary>
	public static int isvideoAd;

	public GameObject SettingPanel, ExitPanel, adRemover, freeCoins, soundOn, soundOff, musicOn, musicOff;
	public GameObject videoAdPanel;
	public Text videoAdStatus;

	private TheBackgroundMusic bgMusic;
	private AsyncOperation asyncOperation;
	public Image loadingBar;

	public AudioClip popupSound, buttonSound;

	private Animator settingPanelAnim, exitPanelAnim, adRemoverAnim, freeCoinAnim;
	private AudioSource audioSource;

	void Awake() {

		// Set in Awake so the 30 frames-per-second cap is in place before any Start runs.
		Application.targetFrameRate = 30;
	}


	void Start () {


		// Runs before anything reads gem or item totals, so a first launch begins with its
		// starting stock.
		GemnBoostValue ();

		bgMusic = FindObjectOfType<TheBackgroundMusic> ();

		settingPanelAnim = SettingPanel.GetComponent<Animator> ();
		adRemoverAnim = adRemover.GetComponent<Animator> ();
		freeCoinAnim = freeCoins.GetComponent<Animator> ();
		exitPanelAnim = ExitPanel.GetComponent<Animator> ();

		// The audio source comes from the object tagged MainMenu, not from this object. Without
		// that tag, every later sound call here would throw a null reference.
		audioSource = GameObject.FindGameObjectWithTag ("MainMenu").GetComponent<AudioSource> ();

		// A MusicSetting of 0, which is also the default when the key is unset, means music on,
		// and 1 means off. Any other value leaves both toggles as they were placed in the scene.
		if (PlayerPrefs.GetInt ("MusicSetting", 0) == 0) {
			musicOn.SetActive (true);
			musicOff.SetActive (false);

		} else if(PlayerPrefs.GetInt ("MusicSetting") == 1){
			musicOn.SetActive (false);
			musicOff.SetActive (true);
			bgMusic.StopMusic ();
		}

		if (PlayerPrefs.GetInt ("SoundSetting", 0) == 0) {
			soundOn.SetActive (true);
			soundOff.SetActive (false);
			// Writes back the value it just read, so an unset key ends up stored as 0.
			PlayerPrefs.SetInt ("SoundSetting", 0);

		} else if(PlayerPrefs.GetInt ("SoundSetting") == 1){
			soundOn.SetActive (false);
			soundOff.SetActive (true);
			PlayerPrefs.SetInt ("SoundSetting", 1);
		}
			
		// Once ad removal has been bought, the remove-ads popup object is hidden for this session.
		if(PlayerPrefs.GetInt ("Removeads") == 1){
			adRemover.SetActive (false);
		}
	}

	IEnumerator CallLikeUpdate(float waitDuration){

		while (true) {
			

			yield return new WaitForSeconds (waitDuration);


		}
	}

	IEnumerator CallxFrameUpdate(float frameCount){


		while (true) {

			for (int i = 0; i < frameCount; i++) {
				yield return new WaitForEndOfFrame ();

			}
		}
	}

	void GemnBoostValue(){
		// Runs once per saved profile, because the NewUser marker is set at the end and later
		// launches skip the grant. The values overwrite any existing totals rather than adding to
		// them.
		if (PlayerPrefs.GetString ("NewUser") != "Yes") {

			//The value of New User
			PlayerPrefs.SetInt ("TotalGems", 10);

			PlayerPrefs.SetInt ("TotalRockLight", 1);
			PlayerPrefs.SetInt ("TotalStereo", 1);
			PlayerPrefs.SetInt ("TotalRapidCook", 1);
			PlayerPrefs.SetInt ("TotalLolipop", 5);

			PlayerPrefs.SetString("NewUser", "Yes");
		}
	}

	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameExitButton ();
		}


		// Checked every frame, so a SoundSetting change made by SettingSoundButton mutes or
		// unmutes menu sounds immediately. Only the value 1 mutes.
		if (audioSource.mute == false && PlayerPrefs.GetInt ("SoundSetting") == 1) {
			audioSource.mute = true;

		} else if (audioSource.mute == true && PlayerPrefs.GetInt ("SoundSetting") != 1) {
			audioSource.mute = false;

		}

		//videofor100 coins
		if (isvideoAd == 1) {
			videoAdPanel.SetActive (true);
			videoAdStatus.text = "Congratulations!\n\n100 Free Coins.";
			isvideoAd = 0;
		} else if (isvideoAd == -1) {
			videoAdPanel.SetActive (true);
			videoAdStatus.text = "Video not available \n\n Try Again Later";
			isvideoAd = 0;
		}
	}

	public void GiftPanel_OK()
	{
		// Adds 5000 to the saved coin total and records the gift as taken.
		PlayerPrefs.SetFloat("TotalCoins",PlayerPrefs.GetFloat("TotalCoins")+ 5000);
		PlayerPrefs.SetString("ChristmasGift","Done");


	}
	public void OkAdPanel()
	{
		
		videoAdPanel.SetActive (false);


	}

	public void PlayButton(){

		audioSource.PlayOneShot (buttonSound);
		StartCoroutine (LoadingScreen("ShopStage"));
		
	}

	//setting 

	public void SettingButton(){
		audioSource.PlayOneShot (popupSound, 0.35f);

		SettingPanel.SetActive (true); 
		settingPanelAnim.Play ("SettingPanel_IN");

	}
	/// <summary>
	/// Flips MusicSetting between 0 and 1, swaps the toggle icons, and stops or restarts the
	/// background music to match.
	/// </summary>
	public void SettingMusicButton(){
		if(PlayerPrefs.GetInt ("MusicSetting",0) == 0){
			musicOn.SetActive (false);
			musicOff.SetActive (true);
			PlayerPrefs.SetInt ("MusicSetting", 1);
			bgMusic.StopMusic ();
		}
		else if(PlayerPrefs.GetInt ("MusicSetting") == 1){
			musicOn.SetActive (true);
			musicOff.SetActive (false);
			PlayerPrefs.SetInt ("MusicSetting", 0);
			bgMusic.PlayMusic ();
		}

	}

	/// <summary>
	/// Only flips the saved value and the icons; the mute itself follows on the next Update.
	/// </summary>
	public void SettingSoundButton(){

		if(PlayerPrefs.GetInt ("SoundSetting", 0) == 0){
			soundOn.SetActive (false);
			soundOff.SetActive (true);
			PlayerPrefs.SetInt ("SoundSetting", 1);

		}
		else if(PlayerPrefs.GetInt ("SoundSetting") == 1){
			soundOn.SetActive (true);
			soundOff.SetActive (false);
			PlayerPrefs.SetInt ("SoundSetting", 0);

		}
	}

	/// <summary>
	/// Only plays the exit clip; the panel stays active until SettingCancelEvent deactivates it.
	/// </summary>
	public void SettingPanel_Out(){
		audioSource.PlayOneShot (popupSound, 0.35f);
		AdsManager.Instance.AdmobJust ();
		settingPanelAnim.Play ("SettingPanel_OUT");
	}

	public void SettingCancelEvent(){

		SettingPanel.SetActive (false);
	}

	//Pop events
	public void AdRemoverShow(){
		audioSource.PlayOneShot (popupSound, 0.35f);
		adRemoverAnim.Play ("RemoveAd_IN");
	}

	public void AdRemoverHide(){
		audioSource.PlayOneShot (popupSound, 0.35f);
		adRemoverAnim.Play ("RemoveAd_OUT");
	}

	public void AdRemoverDanceEvent(){
		adRemoverAnim.Play ("RemoveAd_Dancing");
	}

	public void FreeCoinShow(){
		audioSource.PlayOneShot (popupSound, 0.35f);
		// The free-coin popup reuses the remove-ad clip names on its own animator.
		freeCoinAnim.Play ("RemoveAd_IN");
	}

	public void FreeCoinHide(){
		audioSource.PlayOneShot (popupSound, 0.35f);
		freeCoinAnim.Play ("RemoveAd_OUT");
	}

	public void FreeCoinDanceEvent(){
		freeCoinAnim.Play ("RemoveAd_Dancing");
	}

	//Exit Panel 

	public void GameExitButton(){
		audioSource.PlayOneShot (popupSound, 0.35f);
		ExitPanel.SetActive (true);
	}

	public void AdShow(){
		
		AdsManager.Instance.HeyzapUnityAdmob();
	}

	public void RateUsButton(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.kitchenrushgame");
		
	}

	public void MoreGamesButton(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void ExitYesButton(){
		Application.Quit ();
	}

	public void ExitNoButton(){

		audioSource.PlayOneShot (popupSound, 0.35f);
		// Only plays the exit clip; ExitNoEvent is what deactivates the panel.
		exitPanelAnim.Play ("ExitPanel_OUT");
	}

	public void ExitNoEvent(){
		ExitPanel.SetActive (false);

	}

	public void FreeCoinVideoAd(){
		
		AdsManager.Instance.UnityRewardedvideo ();
	}

	IEnumerator LoadingScreen(string level){

		// Loads the named scene in the background. Each frame the bar shows progress plus 0.1,
		// because Unity reports loading progress only up to 0.9, so the bar can still reach full
		// (0.9 + 0.1 = 1).
		asyncOperation =  SceneManager.LoadSceneAsync (level);
		while(!asyncOperation.isDone){	

			loadingBar.fillAmount = asyncOperation.progress + 0.1f;
			yield return null;
		}
	}


}

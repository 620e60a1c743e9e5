using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the interstitials and the rewarded video that the main menu asks for. It lives in the
/// MainMenu scene and, like the background music, is kept across scenes.
/// </summary>
public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;

	void Awake () {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad (gameObject);
		} else if (Instance != this) {
			Destroy (gameObject);
		}
	}

	// Interstitial shown when the settings panel closes.
	public void AdmobJust () {
		ShowInterstitial ();
	}

	// Interstitial shown from the menu's ad button.
	public void HeyzapUnityAdmob () {
		ShowInterstitial ();
	}

	void ShowInterstitial () {

		// Once the remove-ads product is bought, "Removeads" is 1 and no interstitial is shown.
		if (PlayerPrefs.GetInt ("Removeads") != 1 && Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	public void UnityRewardedvideo () {

		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = RewardedVideoResult;
			Advertisement.Show ("rewardedVideo", options);
		} else {
			MainMenu.isvideoAd = -1;
		}
	}

	// Only a video watched to the end pays the 100 coins; MainMenu shows the outcome.
	void RewardedVideoResult (ShowResult result) {

		if (result == ShowResult.Finished) {
			PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") + 100);
			MainMenu.isvideoAd = 1;
		} else {
			MainMenu.isvideoAd = -1;
		}
	}
}

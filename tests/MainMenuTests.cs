/*
 * Checks the main menu scene. Each test starts from a reset host, with the static video ad counter
 * at zero and the MainMenu scene registered, loaded and given one frame, so its start code has
 * run. The menu component and the AudioSource tagged MainMenu are kept for the tests. Tests press
 * menu buttons and check PlayerPrefs, which panels and buttons are active, animator clip names, ad
 * counters and what calls that open the store or quit print.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests {

	readonly MainMenu menu;
	readonly AudioSource menuAudio;

	public MainMenuTests () {
		Host.Reset ();
		// isvideoAd is static and would carry over from an earlier test.
		MainMenu.isvideoAd = 0;
		MainMenuScene.Register ();
		Host.Load ("MainMenu");
		Host.Frame ();
		menu = Scene.Find<MainMenu> ();
		menuAudio = GameObject.FindWithTag ("MainMenu").GetComponent<AudioSource> ();
	}

	[Fact]
	public void StarterKitIsGrantedOnlyOnFirstStart () {
		// The first start grants 10 gems, one of each boost and 5 lollipops. A second load does
		// not overwrite the lowered gem count.
		Assert.Equal (10, PlayerPrefs.GetInt ("TotalGems"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalRockLight"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalStereo"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalRapidCook"));
		Assert.Equal (5, PlayerPrefs.GetInt ("TotalLolipop"));
		Assert.Equal ("Yes", PlayerPrefs.GetString ("NewUser"));

		PlayerPrefs.SetInt ("TotalGems", 3);
		Host.Load ("MainMenu");
		Host.Frame ();
		Assert.Equal (3, PlayerPrefs.GetInt ("TotalGems"));
	}

	[Fact]
	public void MusicToggleSwapsButtonsAndStopsAndPlaysTheMusic () {
		AudioSource music = GameObject.FindWithTag ("BackgroundMusic").GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);

		// MusicSetting 1 means off and 0 means on; the handler swaps the buttons and stops or
		// plays the tagged music at once.
		menu.SettingMusicButton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("MusicSetting"));
		Assert.False (menu.musicOn.activeSelf);
		Assert.True (menu.musicOff.activeSelf);
		Assert.False (music.isPlaying);

		menu.SettingMusicButton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicSetting"));
		Assert.True (menu.musicOn.activeSelf);
		Assert.False (menu.musicOff.activeSelf);
		Assert.True (music.isPlaying);
	}

	[Fact]
	public void SoundToggleMutesTheMenuOnTheNextFrame () {
		// The sound flag and buttons change at once, but the menu's AudioSource is muted only on
		// the next frame.
		menu.SettingSoundButton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundSetting"));
		Assert.True (menu.soundOff.activeSelf);
		Assert.False (menu.soundOn.activeSelf);
		Assert.False (menuAudio.mute);
		Host.Frame ();
		Assert.True (menuAudio.mute);

		menu.SettingSoundButton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundSetting"));
		Assert.True (menu.soundOn.activeSelf);
		Host.Frame ();
		Assert.False (menuAudio.mute);
	}

	[Fact]
	public void SettingsPanelClosesWithAnInterstitialAndItsClipEvent () {
		menu.SettingButton ();
		Assert.True (menu.SettingPanel.activeSelf);
		Assert.Equal ("SettingPanel_IN", menu.SettingPanel.GetComponent<Animator> ().current);

		// Closing shows one interstitial and only starts the out clip; the panel is deactivated by
		// Panel_Out, the clip's event.
		menu.SettingPanel_Out ();
		Assert.Equal (1, Advertisement.shown);
		Assert.Equal ("SettingPanel_OUT", menu.SettingPanel.GetComponent<Animator> ().current);
		Assert.True (menu.SettingPanel.activeSelf);
		menu.SettingPanel.GetComponent<GUISettingAnim> ().Panel_Out ();
		Assert.False (menu.SettingPanel.activeSelf);

		menu.AdRemoverShow ();
		menu.FreeCoinHide ();
		Assert.Equal ("RemoveAd_IN", menu.adRemover.GetComponent<Animator> ().current);
		Assert.Equal ("RemoveAd_OUT", menu.freeCoins.GetComponent<Animator> ().current);
		// The ad remover's out event puts both the ad remover and the free coins button into the
		// Dancing clip.
		menu.SettingPanel.GetComponent<GUISettingAnim> ().AdRemoverPanel_Out ();
		Assert.Equal ("RemoveAd_Dancing", menu.adRemover.GetComponent<Animator> ().current);
		Assert.Equal ("RemoveAd_Dancing", menu.freeCoins.GetComponent<Animator> ().current);
	}

	[Fact]
	public void WatchedVideoPaysHundredCoinsAndUnavailableOnePaysNothing () {
		menu.FreeCoinVideoAd ();
		Host.Frame ();
		Assert.Equal (100f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.True (menu.videoAdPanel.activeSelf);
		Assert.StartsWith ("Congratulations!", menu.videoAdStatus.text);
		menu.OkAdPanel ();
		Assert.False (menu.videoAdPanel.activeSelf);

		// With ads unsupported, the video pays nothing, the coins stay at 100 and the panel
		// reports the failure.
		Advertisement.isSupported = false;
		menu.FreeCoinVideoAd ();
		Host.Frame ();
		Assert.Equal (100f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.True (menu.videoAdPanel.activeSelf);
		Assert.StartsWith ("Video not available", menu.videoAdStatus.text);
	}

	[Fact]
	public void RateAndMoreGamesOpenTheStoreAndTheGiftPays () {
		string printed = Scene.Printed (() => {
			menu.RateUsButton ();
			menu.MoreGamesButton ();
		});
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", printed);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", printed);

		menu.GiftPanel_OK ();
		// The gift adds 5000 to coins that start at zero in this test.
		Assert.Equal (5000f, PlayerPrefs.GetFloat ("TotalCoins"));
	}

	[Fact]
	public void EscapeOpensTheExitPanelNoClosesItAndYesQuits () {
		// Escape is read during a frame, so one frame must run before the exit panel is active.
		Host.PressKey (KeyCode.Escape);
		Host.Frame ();
		Assert.True (menu.ExitPanel.activeSelf);

		menu.ExitNoButton ();
		Assert.Equal ("ExitPanel_OUT", menu.ExitPanel.GetComponent<Animator> ().current);
		menu.ExitPanel.GetComponent<GUIExitAnim> ().Panel_Out ();
		Assert.False (menu.ExitPanel.activeSelf);

		Assert.Contains ("Quit", Scene.Printed (menu.ExitYesButton));
	}

	[Fact]
	public void PlayLoadsTheShopStageFillingTheBar () {
		// The load takes two frames. After the switch the menu object is destroyed, so Unity's
		// overloaded equality reports it as null, and the bar ends full.
		menu.PlayButton ();
		Host.Frame ();
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);
		Host.Frame ();
		Assert.Equal ("ShopStage", SceneManager.GetActiveScene ().name);
		Assert.Equal (1f, menu.loadingBar.fillAmount);
		Assert.True (menu == null);
	}
}

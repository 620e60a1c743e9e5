/*
 * Builds the MainMenu scene in code and presses its Play button without a device. Build creates
 * the background music, the ads manager and a canvas holding MainMenu, and wires each panel,
 * button object, text, image and clip into the menu's fields. Main registers the builder, loads
 * the scene and runs frames until the scene changes or ten frames pass. It then prints the stored
 * gems, boosts, loading bar and active scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What the MainMenu scene holds, built as Unity would load it.
/// </summary>
public static class MainMenuScene {

	public static void Register () {
		// The builder runs at Load, and Awakes follow only after it returns, so every field set in
		// Build is already in place when MainMenu wakes.
		Host.Register ("MainMenu", Build);
	}

	static void Build () {

		GameObject music = new GameObject ("BackgroundMusic");
		music.tag = "BackgroundMusic";
		music.AddComponent<AudioSource> ();
		music.AddComponent<TheBackgroundMusic> ();

		new GameObject ("AdsManager").AddComponent<AdsManager> ();

		GameObject canvas = new GameObject ("MainMenu");
		canvas.tag = "MainMenu";
		canvas.AddComponent<AudioSource> ();
		MainMenu menu = canvas.AddComponent<MainMenu> ();

		// Panels created inactive are skipped by Awaken, so their behaviours stay asleep until the
		// menu activates them.
		menu.SettingPanel = Child ("SettingPanel", canvas, false);
		menu.SettingPanel.AddComponent<Animator> ();
		menu.SettingPanel.AddComponent<GUISettingAnim> ();
		menu.ExitPanel = Child ("ExitPanel", canvas, false);
		menu.ExitPanel.AddComponent<Animator> ();
		menu.ExitPanel.AddComponent<GUIExitAnim> ();
		menu.adRemover = Child ("AdRemover", canvas, true);
		menu.adRemover.AddComponent<Animator> ();
		menu.freeCoins = Child ("FreeCoins", canvas, true);
		menu.freeCoins.AddComponent<Animator> ();
		menu.soundOn = Child ("SoundOn", menu.SettingPanel, true);
		menu.soundOff = Child ("SoundOff", menu.SettingPanel, true);
		menu.musicOn = Child ("MusicOn", menu.SettingPanel, true);
		menu.musicOff = Child ("MusicOff", menu.SettingPanel, true);
		menu.videoAdPanel = Child ("VideoAdPanel", canvas, false);
		menu.videoAdStatus = Child ("Status", menu.videoAdPanel, true).AddComponent<Text> ();
		menu.loadingBar = Child ("LoadingBar", canvas, true).AddComponent<Image> ();
		menu.loadingBar.fillAmount = 0;
		menu.popupSound = new AudioClip ();
		menu.buttonSound = new AudioClip ();
	}

	static GameObject Child (string name, GameObject parent, bool active) {
		GameObject go = new GameObject (name);
		// Load awakens only root objects, so children wake through their parent's hierarchy.
		go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}
}

public static class Program {

	public static void Main () {

		MainMenuScene.Register ();
		Host.Load ("MainMenu");
		// This first frame runs the Start of each awakened behaviour.
		Host.Frame ();

		// The Play button, pressed as its UI button would.
		MainMenu menu = UnityEngine.Object.FindObjectOfType<MainMenu> ();
		menu.PlayButton ();
		// A scene queued for loading is loaded inside Frame, so the loop ends once the active
		// scene is no longer MainMenu.
		for (int i = 0; i < 10 && SceneManager.GetActiveScene ().name == "MainMenu"; i++) {
			Host.Frame ();
		}

		Console.WriteLine ("Gems: " + PlayerPrefs.GetInt ("TotalGems"));
		Console.WriteLine ("Rock light: " + PlayerPrefs.GetInt ("TotalRockLight") + ", stereo: " + PlayerPrefs.GetInt ("TotalStereo")
			+ ", rapid cook: " + PlayerPrefs.GetInt ("TotalRapidCook") + ", lollipops: " + PlayerPrefs.GetInt ("TotalLolipop"));
		Console.WriteLine ("Loading bar: " + menu.loadingBar.fillAmount);
		Console.WriteLine ("Scene: " + SceneManager.GetActiveScene ().name);
	}
}

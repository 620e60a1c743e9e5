/*
 * Drives the level map scenes through the test host. The constructor clears host state and the
 * static boost flags, then registers Build for all three map scene names, so each Open rebuilds
 * the map, boost bar and tutorial objects and replaces the fields. Tests then call the map, boost
 * and tutorial handlers, advance time with Host.Frame or Host.Run, and check PlayerPrefs, active
 * objects, the static level values and the active scene name. The fields stay null until a
 * registered scene has been loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelMapTests {

	/// <summary>
	/// These fields are reassigned by every Build, so after each Open they refer to the objects of
	/// the newest scene and no longer to the ones before it.
	/// </summary>
	TheLevelManager map;
	TheBoostActivator boosts;
	LevelTutorial tutorial;
	TheBoostTutorial boostTutorial;
	GameObject rapidButton;

	public LevelMapTests () {
		Host.Reset ();
		// The boost flags are static and outlive a test, so they are cleared here; otherwise a
		// boost left on by an earlier test would read as active.
		TheBoostActivator.isRapidActive = false;
		TheBoostActivator.isStereoActive = false;
		TheBoostActivator.isRockLightActive = false;
		foreach (string scene in new[] { "Level", "LevelDonut", "PizzaLevel" }) {
			Host.Register (scene, Build);
		}
	}

	void Build () {
		// The music object is tagged so the start code and the tests can find it by tag;
		// playOnAwake is off, so it only plays if start code plays it.
		GameObject music = Scene.Make ("BackgroundMusic");
		music.tag = "BackgroundMusic";
		music.AddComponent<AudioSource> ().playOnAwake = false;
		music.AddComponent<TheBackgroundMusic> ();

		GameObject go = Scene.Make ("LevelManager");
		go.AddComponent<AudioSource> ();
		map = Scene.Wire (go.AddComponent<TheLevelManager> ());
		// Both panels start hidden and carry GUILevelAnim, so a test can call the clip-end methods
		// (Panel_Out, RatePanel_Out) by hand instead of waiting for an animation.
		map.levelPanel.SetActive (false);
		map.levelPanel.AddComponent<GUILevelAnim> ();
		map.ratePanel.SetActive (false);
		map.ratePanel.AddComponent<GUILevelAnim> ();

		// The boost toggles sit in the level pop-up; each button's child 0 is its "on" marker.
		GameObject boostBar = Scene.Make ("Boosts", map.levelPanel);
		boosts = Scene.Wire (boostBar.AddComponent<TheBoostActivator> ());
		// Exactly three boost buttons; index 0 is kept as rapidButton and index 1 is the one the
		// rock-roll toggle is tested with.
		map.boostButtons = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			map.boostButtons[i] = Scene.Make ("Boost" + i, boostBar);
			Scene.Make ("On", map.boostButtons[i], false);
		}
		rapidButton = map.boostButtons[0];

		GameObject tutorials = Scene.Make ("Tutorials");
		tutorial = Scene.Wire (tutorials.AddComponent<LevelTutorial> ());
		tutorial.tutDialog.SetActive (false);
		GameObject lines = Scene.Make ("Lines", tutorial.tutDialog);
		Scene.Make ("Title", lines).AddComponent<Text> ();
		Scene.Make ("Body", lines).AddComponent<Text> ();
		tutorial.tutHand.SetActive (false);
		tutorial.levelBoosts = boostBar;
		tutorial.boostTutorial.SetActive (false);
		boostTutorial = tutorial.boostTutorial.AddComponent<TheBoostTutorial> ();
		// Three steps under Steps; OkButton(1) is expected to show step 1 and hide step 0.
		boostTutorial.boostTutorials = Scene.Make ("Steps", tutorial.boostTutorial, false);
		for (int i = 0; i < 3; i++) {
			Scene.Make ("Step" + i, boostTutorial.boostTutorials, false);
		}
	}

	/// <summary>
	/// One frame after the load lets the scene's start code run before the test touches anything.
	/// </summary>
	void Open (string scene) {
		Host.Load (scene);
		Host.Frame ();
	}

	[Fact]
	public void OpenLevelSetsItsGoalsAndShowsThem () {
		PlayerPrefs.SetInt ("UnlockLevel", 7);
		Open ("Level");
		map.LevelButton (8);
		Assert.True (map.levelPanel.activeSelf);
		Assert.Equal (8, TheLevelManager.currentLevel);
		// For level 8 the expected goal values follow: main goal 2 with 7 customers gives "Get 6
		// Likes from 7 Customers", and sub-goal 3 gives the burn limit of 3.
		Assert.Equal (2, TheLevelManager._mainGoals_ID);
		Assert.Equal (3, TheLevelManager._subGoals_ID);
		Assert.Equal (1, TheLevelManager._levelCondition_ID);
		Assert.Equal (7, TheLevelManager._targetCustomers);
		Assert.Equal (7, TheLevelManager.targetDishes);
		Assert.Equal (54f, TheLevelManager.customerWaitTime);
		Assert.Equal ("Level 8", map.levelNumber.text);
		Assert.Equal ("Get 6 Likes from 7 Customers", map.mainGoal.text);
		Assert.Equal ("Burn no more than 3 Items", map.subGoal.text);
	}

	[Fact]
	public void EveryLevelIsWinnableWithItsCustomers () {
		foreach (string scene in new[] { "Level", "LevelDonut", "PizzaLevel" }) {
			// All three unlock keys are set to 60 so that every level tried on each map opens.
			PlayerPrefs.SetInt ("UnlockLevel", 60);
			PlayerPrefs.SetInt ("UnlockDonutLevel", 60);
			PlayerPrefs.SetInt ("UnlockPizzaLevel", 60);
			Open (scene);
			// The burger map is checked through level 30, the donut and pizza maps through 60.
			for (int level = 1; level <= (scene == "Level" ? 30 : 60); level++) {
				map.LevelButton (level);
				int customers = TheLevelManager._targetCustomers;
				Assert.InRange (TheLevelManager.customerWaitTime, 1f, 99f);
				Assert.InRange (TheLevelManager._mainGoals_ID, 1, 3);
				Assert.InRange (TheLevelManager._subGoals_ID, 0, 3);
				Assert.InRange (TheLevelManager._levelCondition_ID, 1, 2);
				// Dishes are at least one per customer; through level 10 exactly one, above it up
				// to two. For example, 7 customers at level 8 allows only 7.
				Assert.InRange (TheLevelManager.targetDishes, customers, level > 10 ? 2 * customers : customers);
				// Main goal 2 caps the target at the customer count and main goal 1 at three times
				// it; main goal 3 has no bound checked.
				if (TheLevelManager._mainGoals_ID == 2) {
					Assert.InRange (TheLevelManager.targetGoal, 1, customers);
				} else if (TheLevelManager._mainGoals_ID == 1) {
					Assert.InRange (TheLevelManager.targetGoal, 1, 3 * customers);
				}
			}
		}
	}

	[Fact]
	public void LockedLevelDoesNotOpen () {
		Open ("Level");
		map.LevelButton (2);
		// With fresh prefs level 2 is refused and the panel stays hidden, while level 1 opens.
		Assert.False (map.levelPanel.activeSelf);
		map.LevelButton (1);
		Assert.True (map.levelPanel.activeSelf);

		PlayerPrefs.SetInt ("UnlockDonutLevel", 3);
		Open ("LevelDonut");
		map.LevelButton (4);
		Assert.False (map.levelPanel.activeSelf);
		// currentLevel is static, so the refused donut level leaves it at 1 from the earlier
		// burger click.
		Assert.Equal (1, TheLevelManager.currentLevel);
		map.LevelButton (3);
		Assert.Equal (3, TheLevelManager.currentLevel);
	}

	[Fact]
	public void PlayPaysEachChosenBoostOnceAndLoadsTheKitchen () {
		PlayerPrefs.SetInt ("TotalRapidCook", 2);
		PlayerPrefs.SetInt ("TotalStereo", 1);
		PlayerPrefs.SetInt ("TotalRockLight", 1);
		PlayerPrefs.SetInt ("UnlockPizzaLevel", 1);
		Open ("PizzaLevel");
		map.LevelButton (1);
		// The activator acts on the selected button, so each toggle is preceded by Host.Select on
		// that button.
		Host.Select (rapidButton);
		boosts.RapidCookActivator ();
		Assert.True (rapidButton.transform.GetChild (0).gameObject.activeSelf);
		// The shown count drops from 2 to 1 when toggled, but the stored total changes only when
		// Play is pressed.
		Assert.Equal ("1", boosts.rapidCook.text);
		Host.Select (map.boostButtons[1]);
		// Toggling button 1 with RockRollActivator is paid from TotalStereo (1 to 0) while
		// TotalRockLight stays at 1.
		boosts.RockRollActivator ();

		map.PlayButton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalRapidCook"));
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalStereo"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalRockLight"));
		// The kitchen scene loads only after a 0.3 second delay.
		Host.Run (0.3f);
		Assert.Equal ("PizzaGame", SceneManager.GetActiveScene ().name);
		Assert.True (TheBoostActivator.isRapidActive);
	}

	[Fact]
	public void BoostLeftOnByGoingHomeFromTheKitchenIsNotPaidAgain () {
		BurgerKitchen kitchen = new BurgerKitchen ();
		// Registering Level again after the kitchen is built makes the map that Home returns to be
		// built by Build.
		Host.Register ("Level", Build);
		PlayerPrefs.SetInt ("TotalRapidCook", 1);
		PlayerPrefs.SetInt ("UnlockLevel", 3);
		Open ("Level");
		map.LevelButton (3);
		Host.Select (rapidButton);
		boosts.RapidCookActivator ();
		map.PlayButton ();
		Host.Run (0.3f);
		kitchen.ui.PauseButton ();
		kitchen.ui.HomeButton ();
		Host.Run (0.2f);

		// Back on the map, the new level shows the toggle off, Play charges nothing more (the
		// total stays 0), and the boost flag is false in the kitchen.
		map.LevelButton (4);
		Assert.False (rapidButton.transform.GetChild (0).gameObject.activeSelf);
		map.PlayButton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalRapidCook"));
		Host.Run (0.3f);
		Assert.Equal ("BurgerGame", SceneManager.GetActiveScene ().name);
		Assert.False (TheBoostActivator.isRapidActive);
	}

	[Fact]
	public void BoostWithNoneLeftGoesToTheBoostShop () {
		PlayerPrefs.SetInt ("TotalRockLight", 0);
		Open ("LevelDonut");
		map.LevelButton (1);
		// With no rock light left, the toggle loads the boost shop and records 2 as the scene to
		// come back to.
		boosts.LightningActivator ();
		Host.Frame ();
		Assert.Equal ("BoostShop", SceneManager.GetActiveScene ().name);
		Assert.Equal (2, TheBoostManager.boostSceneValue);
	}

	[Fact]
	public void CancelClearsTheBoostTogglesWhenItsClipEnds () {
		PlayerPrefs.SetInt ("TotalRapidCook", 1);
		Open ("Level");
		map.LevelButton (1);
		Host.Select (rapidButton);
		boosts.RapidCookActivator ();

		// LevelCancel only starts the out clip; the panel closes, the toggle clears and the flag
		// resets only when Panel_Out runs, and nothing is charged without Play.
		map.LevelCancel ();
		Assert.Equal ("LevelPanel_OUT", map.levelPanel.GetComponent<Animator> ().current);
		map.levelPanel.GetComponent<GUILevelAnim> ().Panel_Out ();
		Assert.False (map.levelPanel.activeSelf);
		Assert.False (TheBoostActivator.isRapidActive);
		Assert.False (rapidButton.transform.GetChild (0).gameObject.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalRapidCook"));
	}

	[Fact]
	public void RatePopUpOpensTheStoreOrWaitsForLater () {
		// RateUs at 5 makes the rate pop-up show on open.
		PlayerPrefs.SetInt ("RateUs", 5);
		Open ("Level");
		Assert.True (map.ratePanel.activeSelf);
		map.RateLater ();
		map.ratePanel.GetComponent<GUILevelAnim> ().RatePanel_Out ();
		Assert.False (map.ratePanel.activeSelf);

		Open ("Level");
		// Scene.Printed returns what the call printed; opening the store shows up as an OpenURL
		// line. Rating sets RateUs to 0, so later opens keep the pop-up hidden.
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Scene.Printed (map.RateButton));
		Assert.Equal (0, PlayerPrefs.GetInt ("RateUs"));
		Assert.False (map.ratePanel.activeSelf);
		Open ("Level");
		Assert.False (map.ratePanel.activeSelf);
	}

	[Fact]
	public void StartPlaysTheMusicAndArmsTheUpgradeTutorial () {
		Open ("Level");
		Assert.True (GameObject.FindWithTag ("BackgroundMusic").GetComponent<AudioSource> ().isPlaying);
		// The first open sets UpgradeTut to 1; once it is 2, opening leaves it at 2.
		Assert.Equal (1, PlayerPrefs.GetInt ("UpgradeTut"));
		PlayerPrefs.SetInt ("UpgradeTut", 2);
		Open ("Level");
		Assert.Equal (2, PlayerPrefs.GetInt ("UpgradeTut"));
	}

	/// <summary>
	/// Each map, its upgrade scene and the sceneValue the in-app shop receives from it.
	/// </summary>
	[Theory]
	[InlineData ("Level", "Upgrade", -1)]
	[InlineData ("LevelDonut", "DonutUpgrade", 1)]
	[InlineData ("PizzaLevel", "PizzaUpgrade", 3)]
	public void UpgradeShopAndBackLeaveTheMap (string scene, string upgrade, int sceneValue) {
		Open (scene);
		map.UpgradeButton ();
		Host.Run (0.3f);
		Assert.Equal (upgrade, SceneManager.GetActiveScene ().name);

		Open (scene);
		map.ShopButton ();
		Host.Run (0.3f);
		Assert.Equal ("InAppShop", SceneManager.GetActiveScene ().name);
		Assert.Equal (sceneValue, InAppManager.sceneValue);

		Open (scene);
		map.BackButton ();
		Host.Run (0.3f);
		Assert.Equal ("ShopStage", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void FirstVisitTutorialThenTheBoostTutorial () {
		Open ("Level");
		// Timeline of the first visit: dialog after 0.6 s with the boosts hidden, the hand 4.5 s
		// later, and FirstTutorial Done 3.1 s after that.
		Host.Run (0.6f);
		Assert.True (tutorial.tutDialog.activeSelf);
		Assert.False (tutorial.levelBoosts.activeSelf);
		Host.Run (4.5f);
		Assert.True (tutorial.tutHand.activeSelf);
		Host.Run (3.1f);
		Assert.Equal ("Done", PlayerPrefs.GetString ("FirstTutorial"));
		Assert.False (tutorial.tutHand.activeSelf);

		// With the first tutorial done and level 1 unlocked, the boost tutorial appears after 3.9
		// s and its first step 0.4 s later.
		PlayerPrefs.SetInt ("UnlockLevel", 1);
		Open ("Level");
		Host.Run (3.9f);
		Assert.True (tutorial.boostTutorial.activeSelf);
		Host.Run (0.4f);
		Assert.True (boostTutorial.boostTutorials.transform.GetChild (0).gameObject.activeSelf);
		boostTutorial.OkButton (1);
		Assert.True (boostTutorial.boostTutorials.transform.GetChild (1).gameObject.activeSelf);
		Assert.False (boostTutorial.boostTutorials.transform.GetChild (0).gameObject.activeSelf);
		boostTutorial.SkipTutorial ();
		Assert.False (boostTutorial.boostTutorials.activeSelf);
		Assert.Equal ("Done", PlayerPrefs.GetString ("BoostTutorial"));

		// With the key cleared, EndTutorial writes Done again and reloads the Level scene on the
		// next frame.
		PlayerPrefs.SetString ("BoostTutorial", "");
		boostTutorial.EndTutorial ();
		Assert.Equal ("Done", PlayerPrefs.GetString ("BoostTutorial"));
		Host.Frame ();
		Assert.Equal ("Level", SceneManager.GetActiveScene ().name);
	}
}

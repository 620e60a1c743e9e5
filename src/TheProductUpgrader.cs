/*
 * Drives one upgradeable product tile in an upgrade scene, keeping its level (0 to 3), lock flag
 * and next price in PlayerPrefs under keys prefixed with the GameObject's name. Awake compares the
 * scene's unlock counter with unlockAtLevel to either lock the tile or raise it to level 1, then
 * redraws it from the stored level. A tap goes through UpgradeButton to the lock, confirm or full
 * panel, and Confirm_YES advances the level. Each panel closes in two steps: a button plays an OUT
 * animation, and a separate *_Event method deactivates the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TheProductUpgrader : MonoBehaviour 
{

	[Header("Common Upgrade Assets")]
	[Space( 10 )] public Image lockedProduct;
	public Sprite lockedPriceTag, unlockedPriceTag, fullStarTag;

	[Header("Game Objects & Charac.")]
	[Space( 10 )] public GameObject confirmPanel;
	public GameObject lockPanel;
	public Text lockCaption;
	[Space( 10 )] public GameObject upgradeButton, needCoin;
	[Space( 10 )] public GameObject coinObject, timeObject, dishObject;
	[Space( 10 )] public Text productName_Txt;
	[Space( 10 )] public Text coinBefore_Txt, coinAfter_Txt, timeBefore_Txt, timeAfter_Txt, dishBefore_Txt, dishAfter_Txt;

	[Header("Indivitual Upgrade Assets")]
	[Space( 10 )]  public string productName;
	public int productPrice, unlockAtLevel;
	public Sprite[] productImages;

	[Header("Full Panel")]
	[Space( 10 )] public GameObject fullPanel;
	public Text productNameFullPanel_Txt;
	public GameObject f_CoinObject, f_TimeObject, f_DishObject;
	public Text f_CoinTxt, f_TimeTxt, f_DishTxt;

	[Header("Product Characteristics")]
	[Space( 10 )] public string productType;
	public int rewardCoins, dishCount, makerTime;

	private Animator confirmPanelAnim, lockPanelAnim, fullPanelAnim;
	private GameObject gameSoundController;

	/// <summary>
	/// Shared by every instance; each Awake overwrites it with the literal string "null", not a
	/// null reference.
	/// </summary>
	public static string currentGameObject;
	/// <summary>
	/// Static, so it holds whichever tile's UpgradeButton ran last across all instances.
	/// </summary>
	public static GameObject currentProductClicked;

	void Awake ()
	{
		// Cached here because Confirm_NO, LockPanel_OK and FullPanel_Cancel play the panels' OUT
		// clips through these animators.
		confirmPanelAnim = confirmPanel.GetComponent<Animator> ();
		lockPanelAnim = lockPanel.GetComponent<Animator> ();
		fullPanelAnim = fullPanel.GetComponent<Animator> ();

		// Every panel open and close later calls TheUpgradeManager on this object, so the scene
		// needs an object tagged UpgradeSound that carries that component.
		gameSoundController = GameObject.FindGameObjectWithTag ("UpgradeSound");

		currentGameObject = "null";

		// Each scene uses its own unlock counter: Upgrade reads UnlockLevel, DonutUpgrade reads
		// UnlockDonutLevel and PizzaUpgrade reads UnlockPizzaLevel. A tile first unlocks when the
		// counter reaches unlockAtLevel while its stored level is still 0; a tile already at level
		// 1 or above is left alone. Example: UnlockLevel 4, unlockAtLevel 4 and no stored level
		// give level 1. In any other scene no lock state is written.
		if (SceneManager.GetActiveScene ().name == "Upgrade")
		{
			if (PlayerPrefs.GetInt ("UnlockLevel") >= unlockAtLevel && PlayerPrefs.GetInt (this.gameObject.name + "_Level", 0) == 0)
			{
				PlayerPrefs.SetInt (this.gameObject.name + "_Level", 1);
				UpgradeLevel1 ();
				PlayerPrefs.SetString (this.gameObject.name + "_Locked", "No");
			}
			else if (PlayerPrefs.GetInt ("UnlockLevel") < unlockAtLevel)
			{
				// Hides the product image (child 0), shows lockedProduct instead and forces the
				// stored level back to 0 whenever the counter is below the threshold, whatever
				// level was stored before.
				this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				lockedProduct.gameObject.SetActive (true);
				PlayerPrefs.SetInt (this.gameObject.name + "_Level", 0);
				PlayerPrefs.SetString (this.gameObject.name + "_Locked", "Yes");
			}
		} 
		else if (SceneManager.GetActiveScene ().name == "DonutUpgrade")
		{
			if (PlayerPrefs.GetInt ("UnlockDonutLevel") >= unlockAtLevel && PlayerPrefs.GetInt (this.gameObject.name + "_Level", 0) == 0)
			{
				PlayerPrefs.SetInt (this.gameObject.name + "_Level", 1);
				UpgradeLevel1 ();
				PlayerPrefs.SetString (this.gameObject.name + "_Locked", "No");
			}
			else if (PlayerPrefs.GetInt ("UnlockDonutLevel") < unlockAtLevel)
			{
				this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				lockedProduct.gameObject.SetActive (true);
				PlayerPrefs.SetInt (this.gameObject.name + "_Level", 0);
				PlayerPrefs.SetString (this.gameObject.name + "_Locked", "Yes");
			}
		} 
		else if (SceneManager.GetActiveScene ().name == "PizzaUpgrade")
		{
			if (PlayerPrefs.GetInt ("UnlockPizzaLevel") >= unlockAtLevel && PlayerPrefs.GetInt (this.gameObject.name + "_Level", 0) == 0)
			{
				PlayerPrefs.SetInt (this.gameObject.name + "_Level", 1);
				UpgradeLevel1 ();
				PlayerPrefs.SetString (this.gameObject.name + "_Locked", "No");
			}
			else if (PlayerPrefs.GetInt ("UnlockPizzaLevel") < unlockAtLevel)
			{
				this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				lockedProduct.gameObject.SetActive (true);
				PlayerPrefs.SetInt (this.gameObject.name + "_Level", 0);
				PlayerPrefs.SetString (this.gameObject.name + "_Locked", "Yes");
			}
		}
			
		// Redraws the tile from the stored level, so a tile just unlocked above runs UpgradeLevel1
		// a second time; a level of 0 leaves the tile as set above.
		if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 1)
		{
			PlayerPrefs.SetString (this.gameObject.name + "_Locked", "No");
			UpgradeLevel1 ();
		} 
		else if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 2)
		{
			UpgradeLevel2 ();
		} 
		else if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 3)
		{
			UpgradeLevel3 ();
		}
	}

	void tempDeletePlayerPref ()
	{
	}

	/// <summary>
	/// Hooked to the tile's button. It opens the lock panel when the _Locked key is "Yes", the full
	/// panel at level 3 and the purchase confirmation at any other level. A missing _Locked key
	/// reads as an empty string, so the tile counts as unlocked.
	/// </summary>
	public void UpgradeButton ()
	{
		currentProductClicked = this.gameObject;

		if (PlayerPrefs.GetString (this.gameObject.name + "_Locked") != "Yes")
		{
			if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 3)
			{
				FullPanel ();
			} 
			else
			{
				ConfirmPurchasePanel ();
			}
		} else
		{
			LockPanel ();
		}
	}

	/// <summary>
	/// Child layout these level methods rely on: child 0 is the product image, child 2 is the price
	/// tag whose own child 0 holds the price text, and child 3 is shown only at level 3. Level 1
	/// shows productImages[0] and stores productPrice as the next upgrade price.
	/// </summary>
	public void UpgradeLevel1 ()
	{
		lockedProduct.gameObject.SetActive (false);
		this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
		this.gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = productImages [0];
		this.gameObject.transform.GetChild (2).GetComponent<Image> ().sprite = unlockedPriceTag;
		this.gameObject.transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = productPrice.ToString();
		PlayerPrefs.SetInt (this.gameObject.name + "_Price", productPrice);
		PlayerPrefs.SetInt (this.gameObject.name + "_Level", 1);
	}

	public void UpgradeLevel2 ()
	{
		lockedProduct.gameObject.SetActive (false);
		this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
		int upgradePrice = 0;
		this.gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = productImages [1];
		this.gameObject.transform.GetChild (2).GetComponent<Image> ().sprite = unlockedPriceTag;

		// The level-2 price is a scene-dependent multiple of productPrice. With productPrice 100,
		// Upgrade gives 100 + 50 = 150 (integer division, so 101 gives 151), DonutUpgrade gives
		// 250 and PizzaUpgrade gives 300. In any other scene it stays 0.
		if (SceneManager.GetActiveScene ().name == "Upgrade")
		{
			upgradePrice = productPrice + (productPrice / 2);
		} 
		else if (SceneManager.GetActiveScene ().name == "DonutUpgrade")
		{
			// The cast truncates: 101 * 2.5 = 252.5 becomes 252.
			upgradePrice = (int)(productPrice * 2.5f);
		}
		else if (SceneManager.GetActiveScene ().name == "PizzaUpgrade")
		{
			upgradePrice = (int)(productPrice * 3f);
		}
			
		this.gameObject.transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = upgradePrice.ToString ();
		PlayerPrefs.SetInt (this.gameObject.name + "_Price", upgradePrice);
		PlayerPrefs.SetInt (this.gameObject.name + "_Level", 2);
	}

	/// <summary>
	/// Final level: shows productImages[2] and swaps the price tag (child 2) for child 3. No price
	/// is written, so _Price keeps the level-2 value.
	/// </summary>
	public void UpgradeLevel3 ()
	{
		lockedProduct.gameObject.SetActive (false);
		this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
		this.gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = productImages [2];
		this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
		this.gameObject.transform.GetChild (3).gameObject.SetActive (true);
		PlayerPrefs.SetInt (this.gameObject.name + "_Level", 3);
	}

	/// <summary>
	/// Opens the purchase popup for the tapped tile. When UpgradeTut is 1 it also sets UTP to 1.
	/// </summary>
	void ConfirmPurchasePanel ()
	{
		if (PlayerPrefs.GetInt ("UpgradeTut") == 1)
		{
			PlayerPrefs.SetInt ("UTP", 1);
		}
			
		confirmPanel.SetActive (true);
		gameSoundController.GetComponent<TheUpgradeManager> ().PanelPopup_IN ();
		productName_Txt.text = productName;

		// productType picks which stat rows show: TnD shows time and dishes, TnC time and coins, D
		// dishes only and C coins only. Any other value leaves the rows as the previous tile set
		// them and skips Characteristics.
		switch (productType)
		{
		case "TnD":

			timeObject.SetActive (true);
			dishObject.SetActive (true);
			coinObject.SetActive (false);
			Characteristics ();
			break;

		case "TnC":

			timeObject.SetActive (true);
			dishObject.SetActive (false);
			coinObject.SetActive (true);
			Characteristics ();
			break;

		case "D":

			dishObject.SetActive (true);
			timeObject.SetActive (false);
			coinObject.SetActive (false);
			Characteristics ();
			break;

		case "C":

			coinObject.SetActive (true);
			timeObject.SetActive (false);
			dishObject.SetActive (false);
			Characteristics ();
			break;
		}

		// Compares the float coin total with the stored next price, and the shortfall text uses
		// the float difference. Example: price 150 and TotalCoins 120 show "Need 30 More Coins"
		// with the buy button hidden.
		if (PlayerPrefs.GetFloat ("TotalCoins") < PlayerPrefs.GetInt (this.gameObject.name + "_Price"))
		{
			needCoin.SetActive (true);
			upgradeButton.SetActive (false);
			needCoin.transform.GetChild (0).GetComponent<Text> ().text = "Need " + (PlayerPrefs.GetInt (this.gameObject.name + "_Price") - PlayerPrefs.GetFloat ("TotalCoins")) + " More Coins";
		} else
		{
			upgradeButton.SetActive (true);
			needCoin.SetActive (false);
		}
	}

	/// <summary>
	/// Moves level 1 to 2 or level 2 to 3; UpgradeLevel2 and UpgradeLevel3 rewrite the sprite,
	/// price and level keys. The panel is then deactivated directly, without the OUT animation.
	/// </summary>
	public void Confirm_YES ()
	{
		// Checks productPrice, not the stored next-level price. Exactly productPrice coins is
		// enough, as the panel that offered the upgrade allows.
		if (PlayerPrefs.GetFloat ("TotalCoins") >= productPrice)
		{
			if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 1)
			{
				UpgradeLevel2 ();
			} 
			else if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 2)
			{
				UpgradeLevel3 ();
			}
		} 
		else
		{
			print ("NoEngoughCoin");
		}
			
		confirmPanel.SetActive (false);
	}

	/// <summary>
	/// Only starts the UpgradePanel_OUT clip; the panel stays active until ConfrimPanel_Event
	/// deactivates it.
	/// </summary>
	public void Confirm_NO ()
	{
		gameSoundController.GetComponent<TheUpgradeManager> ().PanelPopup_OUT ();
		confirmPanelAnim.Play ("UpgradePanel_OUT");
	}

	public void ConfrimPanel_Event ()
	{
		confirmPanel.SetActive (false);
	}

	/// <summary>
	/// Sets InAppManager.sceneValue to a per-scene value before loading InAppShop: -2 for Upgrade,
	/// 2 for DonutUpgrade and -3 for PizzaUpgrade. Any other scene loads nothing.
	/// </summary>
	public void GotoMap ()
	{
		if (SceneManager.GetActiveScene ().name == "Upgrade")
		{
			InAppManager.sceneValue = -2;
			SceneManager.LoadScene ("InAppShop");
		} 
		else if (SceneManager.GetActiveScene ().name == "DonutUpgrade") 
		{
			InAppManager.sceneValue = 2;
			SceneManager.LoadScene ("InAppShop");
		}
		else if (SceneManager.GetActiveScene ().name == "PizzaUpgrade") 
		{
			InAppManager.sceneValue = -3;
			SceneManager.LoadScene ("InAppShop");
		}
	}

	void LockPanel ()
	{
		gameSoundController.GetComponent<TheUpgradeManager> ().PanelPopup_IN ();

		// Upgrade shows unlockAtLevel as it is, while the donut and pizza scenes show one less.
		// Example: unlockAtLevel 5 reads "Complete Level 5" in Upgrade and "Complete Level 4" in
		// PizzaUpgrade.
		if (SceneManager.GetActiveScene ().name == "Upgrade")
		{
			lockCaption.text = "Complete Level " + unlockAtLevel + " to unlock the Hidden Item";
		} 
		else if (SceneManager.GetActiveScene ().name == "DonutUpgrade" || SceneManager.GetActiveScene ().name == "PizzaUpgrade")
		{
			lockCaption.text = "Complete Level " + (unlockAtLevel - 1) + " to unlock the Hidden Item";
		}

		lockPanel.SetActive (true);
	}

	/// <summary>
	/// Same two-step close as Confirm_NO: the clip plays here, and LockPanel_Event hides the panel.
	/// </summary>
	public void LockPanel_OK ()
	{
		gameSoundController.GetComponent<TheUpgradeManager> ().PanelPopup_OUT ();
		lockPanelAnim.Play ("UpgradeLockPanel_OUT");
	}

	public void LockPanel_Event ()
	{
		lockPanel.SetActive (false);
	}
		
	/// <summary>
	/// Shown at level 3 with fixed strings per productType, not values computed from the stat
	/// fields. For C, rewardCoins 5 shows 9 and rewardCoins 2 shows 5; any other rewardCoins leaves
	/// f_CoinTxt unchanged.
	/// </summary>
	void FullPanel ()
	{
		gameSoundController.GetComponent<TheUpgradeManager> ().PanelPopup_IN ();
		fullPanel.SetActive (true);
		productNameFullPanel_Txt.text = productName;

		if (productType == "TnD")
		{
			f_DishObject.SetActive (true);
			f_TimeObject.SetActive (true);
			f_CoinObject.SetActive (false);
			f_TimeTxt.text = "3";
			f_DishTxt.text = "3";
		}
		else if (productType == "TnC")
		{
			f_CoinObject.SetActive (true);
			f_TimeObject.SetActive (true);
			f_DishObject.SetActive (false);
			f_TimeTxt.text = "7";
			f_CoinTxt.text = "3";
		}
		else if (productType == "D")
		{
			f_DishObject.SetActive (true);
			f_CoinObject.SetActive (false);
			f_TimeObject.SetActive (false);
			f_DishTxt.text = "3";
		}
		else if (productType == "C")
		{
			f_CoinObject.SetActive (true);
			f_DishObject.SetActive (false);
			f_TimeObject.SetActive (false);

			if (rewardCoins == 5)
			{
				f_CoinTxt.text = "9";
			} 
			else if (rewardCoins == 2)
			{
				f_CoinTxt.text = "5";
			}
		}
	}

	public void FullPanel_Cancel ()
	{
		gameSoundController.GetComponent<TheUpgradeManager> ().PanelPopup_OUT ();
		fullPanelAnim.Play ("UpgradeFullPanel_OUT");
	}

	public void FullPanel_Event ()
	{
		fullPanel.SetActive (false);
	}

	/// <summary>
	/// Fills the before and after stat texts for the current level. Each level adds 2 coins, takes
	/// 2 off maker time and adds 1 dish. Example with rewardCoins 3, makerTime 7 and dishCount 2:
	/// level 1 shows 3→5, 7→5 and 2→3, and level 2 shows 5→7, 5→3 and 3→4. All three pairs are
	/// written even when their rows are hidden.
	/// </summary>
	void Characteristics ()
	{
		if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 1)
		{
			coinBefore_Txt.text = rewardCoins.ToString ();
			timeBefore_Txt.text = makerTime.ToString ();
			dishBefore_Txt.text = dishCount.ToString ();
			coinAfter_Txt.text = (rewardCoins + 2).ToString ();
			timeAfter_Txt.text = (makerTime - 2).ToString ();
			dishAfter_Txt.text = (dishCount + 1).ToString ();
		} 
		else if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 2)
		{
			coinBefore_Txt.text = (rewardCoins + 2).ToString ();
			timeBefore_Txt.text = (makerTime - 2).ToString ();
			dishBefore_Txt.text = (dishCount + 1).ToString ();
			coinAfter_Txt.text = (rewardCoins + 4).ToString ();
			timeAfter_Txt.text = (makerTime - 4).ToString ();
			dishAfter_Txt.text = (dishCount + 2).ToString ();
		}
		else if (PlayerPrefs.GetInt (this.gameObject.name + "_Level") == 3)
		{
			print ("3what?");
		}
	}

}

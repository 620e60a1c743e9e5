/*
 * Shows the player's coin and gem totals from PlayerPrefs, announces a pending purchase each frame
 * and credits it when the player confirms. A nonzero static inappID drives the flow. Update opens
 * purchasePanel with a message for IDs 1 to 9. PurchaseOK adds the amount, refreshes the label,
 * closes the panel and resets the ID to 0, which also stops Update from reopening it. BackButton
 * uses the static sceneValue to pick the scene to load behind a loading bar, while BacktoCoin and
 * GemTap switch between the coin and gem pages.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InAppManager : MonoBehaviour
{
    public Text totalCoins;
    public Text totalGems;
    public AudioClip buttonSound;
    /// <summary>
    /// Static, so it keeps its value across scene loads; BackButton maps it to the scene to return
    /// to.
    /// </summary>
    public static int sceneValue;

    public GameObject purchasePanel;
    public Text purchaseStatus;
    public Image loadingBar;
    private AsyncOperation asyncOperation;


    AudioSource audiosource;

    /// <summary>
    /// Public and static so any script can flag a purchase: 0 means none pending, 1 to 6 are coin
    /// packs and 7 to 9 are gem packs, as handled in Update and PurchaseOK.
    /// </summary>
    public static int inappID;

    public GameObject coinInapp;
    public GameObject gemInapp;
    
	// Use this for initialization
	void Start ()
    {
        audiosource = GetComponent<AudioSource>();
        // Coins are stored as a float and gems as an int, so each label reads with the matching
        // getter; a missing key reads as 0.
        totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
        totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();

        // A SoundSetting of 1 means muted, and the two branches change mute only when it disagrees
        // with the stored setting; a missing key reads as 0, which leaves sound on.
        if (!audiosource.mute && PlayerPrefs.GetInt("SoundSetting") == 1)
        {
            audiosource.mute = true;
        }
        else if (audiosource.mute && PlayerPrefs.GetInt("SoundSetting") != 1)
        {
            audiosource.mute = false;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Runs every frame while an ID is pending, so the panel stays forced open and its text is
        // rewritten until PurchaseOK clears inappID; IDs above 9 match no branch and show nothing.
        if (inappID > 0)
        {
            if (inappID == 1)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Bundle of Coins:\n\n 250 Coins Successfully added !!";
            }
            else if(inappID == 2)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Bag of Coins:\n\n 500 Coins Successfully added !!";
            }
            else if (inappID == 3)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Barrel of Coins:\n\n 1000 Coins Successfully added !!";
            }
            else if (inappID == 4)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Vault of Coins:\n\n 2000 Coins Successfully added !!";
            }
            else if (inappID == 5)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Truck of Coins:\n\n 4000 Coins Successfully added !!";
            }
            else if (inappID == 6)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Hill of Coins:\n\n 8000 Coins Successfully added !!";
            }
            else if (inappID == 7)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Bunch of Gems:\n\n 10 Gems Successfully added !!";
            }
            else if (inappID == 8)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Bundle of Gems:\n\n 50 Gems Successfully added !!";
            }
            else if (inappID == 9)
            {
                purchasePanel.SetActive(true);
                purchaseStatus.text = "Vault of Gems:\n\n 100 Gems Successfully added !!";
            }
        }

    }

    /// <summary>
    /// Called from the panel's confirm button. Each branch reads the stored total, adds the pack
    /// amount and writes it back before refreshing the label; for example, 120 coins with ID 3
    /// becomes 1120. Resetting inappID to 0 keeps the same pack from being credited twice and stops
    /// Update reopening the panel.
    /// </summary>
    public void PurchaseOK()
    {
        if (inappID > 0)
        {
            if (inappID == 1)
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 250);
                totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 2)
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 500);
                totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 3)
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 1000);
                totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 4)
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 2000);
                totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 5)
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 4000);
                totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 6)
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 8000);
                totalCoins.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 7)
            {
                PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + 10);
                totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 8)
            {
                PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + 25);
                totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
            else if (inappID == 9)
            {
                PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + 50);
                totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                purchasePanel.SetActive(false);
                inappID = 0;
            }
        }
    }

    /// <summary>
    /// The click sound plays even when sceneValue matches no branch, such as 0, in which case no
    /// scene loads.
    /// </summary>
    public void BackButton()
    {
        audiosource.PlayOneShot(buttonSound);
        if (sceneValue == -1)
        {
            StartCoroutine(LoadingScreen("Level"));
        }
        else if (sceneValue == 1)
        {
            StartCoroutine(LoadingScreen("LevelDonut"));
        }
        else if (sceneValue == 2)
        {
            StartCoroutine(LoadingScreen("DonutUpgrade"));
        }
        else if (sceneValue == -2)
        {
            StartCoroutine(LoadingScreen("Upgrade"));
        }
        else if (sceneValue == -3)
        {
            StartCoroutine(LoadingScreen("PizzaUpgrade"));
        }
        else if (sceneValue == 3)
        {
            StartCoroutine(LoadingScreen("PizzaLevel"));
        }
    }

    public void BacktoCoin()
    {
        gemInapp.SetActive(false);
        coinInapp.SetActive(true);
    }

    public void GemTap()
    {
        gemInapp.SetActive(true);
        coinInapp.SetActive(false);
    }

    /// <summary>
    /// Starts an async load and fills loadingBar each frame until it is done. The 0.1 offset lets
    /// the bar reach full when progress is 0.9; a progress of 0.45 shows 0.55.
    /// </summary>
    IEnumerator LoadingScreen(string level)
    {
        asyncOperation = SceneManager.LoadSceneAsync(level);
        while (!asyncOperation.isDone)
        {
            loadingBar.fillAmount = asyncOperation.progress + 0.1f;
            yield return null;
        }
    }
}

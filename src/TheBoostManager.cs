/*
 * Runs the boost shop: shows gem and boost counts, trades gems for boosts, and opens a gem
 * purchase panel when gems are short. Update watches the shared InAppManager.inappID and credits
 * gem packs 7 to 9 at once, then shows a status panel. BackButton reads the static
 * boostSceneValue, which TheBoostActivator sets before loading this scene, to pick the level to
 * return to.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TheBoostManager : MonoBehaviour
{
    public Text totalGems;
    public Text inappTotalGems;
    public Image loadingBar;
    private AsyncOperation asyncOperation;

    public AudioClip buttonSound;

    AudioSource audiosource;

    public static int boostSceneValue;

    public Text currentLolipops;
    public Text currentHastyCook;
    public Text currentRocknRoll;
    public Text currentLightning;
    public GameObject inAppPanel;
    public GameObject inAppStatusPanel;

    // Use this for initialization
    void Start()
    {
        audiosource = GetComponent<AudioSource>();
        totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        currentLolipops.text = PlayerPrefs.GetInt("TotalLolipop").ToString();
        currentHastyCook.text = PlayerPrefs.GetInt("TotalRapidCook").ToString();
        currentRocknRoll.text = PlayerPrefs.GetInt("TotalStereo").ToString();
        currentLightning.text = PlayerPrefs.GetInt("TotalRockLight").ToString();

        // Same mute handling as InAppManager: a SoundSetting of 1 mutes, and any other value
        // unmutes.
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
    void Update()
    {
        // Credits the gem pack on the first frame the ID is seen, adding 10, 25 or 50 gems and
        // refreshing both gem labels. Resetting inappID to 0 makes the credit happen once. Coin
        // IDs 1 to 6 are not handled here and stay pending.
        if(InAppManager.inappID > 0)
        {
            if (InAppManager.inappID == 7)
            {
                PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + 10);
                totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                inAppPanel.SetActive(false);
                inAppStatusPanel.SetActive(true);
                InAppManager.inappID = 0;
            }
            else if (InAppManager.inappID == 8)
            {
                PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + 25);
                totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                inAppPanel.SetActive(false);
                inAppStatusPanel.SetActive(true);
                InAppManager.inappID = 0;
            }
            else if (InAppManager.inappID == 9)
            {
                PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + 50);
                totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
                inAppPanel.SetActive(false);
                inAppStatusPanel.SetActive(true);
                InAppManager.inappID = 0;
            }
        }
    }

    /// <summary>
    /// Each purchase costs 25 gems for 3 of the item; for example, 30 gems and 1 lollipop become 5
    /// gems and 4 lollipops. With 24 gems or fewer, nothing is spent and the gem panel opens with
    /// the current total.
    /// </summary>
    public void BuyLolipop()
    {
        if(PlayerPrefs.GetInt("TotalGems") >= 25)
        {
            PlayerPrefs.SetInt("TotalLolipop", PlayerPrefs.GetInt("TotalLolipop") + 3);
            PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 25);
            currentLolipops.text = PlayerPrefs.GetInt("TotalLolipop").ToString();
            totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        }
        else
        {
            inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
            inAppPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Same 25-gem price and 3-unit grant, for the TotalRapidCook key that RapidCookActivator
    /// reads.
    /// </summary>
    public void BuyHastyCook()
    {

        if (PlayerPrefs.GetInt("TotalGems") >= 25)
        {
            PlayerPrefs.SetInt("TotalRapidCook", PlayerPrefs.GetInt("TotalRapidCook") + 3);
            PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 25);
            currentHastyCook.text = PlayerPrefs.GetInt("TotalRapidCook").ToString();
            totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        }
        else
        {
            inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
            inAppPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Same trade for TotalStereo, which RockRollActivator reads.
    /// </summary>
    public void BuyStereoMusic()
    {
        if (PlayerPrefs.GetInt("TotalGems") >= 25)
        {
            PlayerPrefs.SetInt("TotalStereo", PlayerPrefs.GetInt("TotalStereo") + 3);
            PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 25);
            currentRocknRoll.text = PlayerPrefs.GetInt("TotalStereo").ToString();
            totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        }
        else
        {
            inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
            inAppPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Same trade for TotalRockLight, which LightningActivator reads.
    /// </summary>
    public void BuyRocknRollLights()
    {

        if (PlayerPrefs.GetInt("TotalGems") >= 25)
        {
            PlayerPrefs.SetInt("TotalRockLight", PlayerPrefs.GetInt("TotalRockLight") + 3);
            PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") - 25);
            currentLightning.text = PlayerPrefs.GetInt("TotalRockLight").ToString();
            totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        }
        else
        {
            inappTotalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
            inAppPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Codes 1, 2 and 3 return to Level, LevelDonut and PizzaLevel. With 0, the static default
    /// before any activator sets it, only the sound plays.
    /// </summary>
    public void BackButton()
    {
        audiosource.PlayOneShot(buttonSound);
        if (boostSceneValue == 1)
        {
            StartCoroutine(LoadingScreen("Level"));
        }
        else if (boostSceneValue == 2)
        {
            StartCoroutine(LoadingScreen("LevelDonut"));
        }
        else if (boostSceneValue == 3)
        {
            StartCoroutine(LoadingScreen("PizzaLevel"));
        }
    }

    /// <summary>
    /// Same loading bar logic as InAppManager: a progress of 0.9 plus 0.1 fills the bar.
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

/*
 * Lets the player toggle boosts on a level screen and sends them to the boost shop when a boost
 * has run out. Each activator toggles a static flag, shows a highlight child on the clicked button
 * and previews the count as one lower while toggled on. The stored count in PlayerPrefs is not
 * changed here. With a count below 1, it records the current scene in
 * TheBoostManager.boostSceneValue so the shop's back button can return, then loads BoostShop.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class TheBoostActivator : MonoBehaviour {
    public Text totalGems;
    public Text rapidCook;
    public Text rockRoll;
    public Text lightning;
    public Text lollipop;

    /// <summary>
    /// Static, so they keep their values across scene loads and other classes can read them; each
    /// one is true while its boost is toggled on.
    /// </summary>
    public static bool isRapidActive;
    public static bool isStereoActive;
    public static bool isRockLightActive;

    /// <summary>
    /// Enabling and disabling both reload every label from PlayerPrefs, which replaces any
    /// minus-one preview shown while a boost was toggled on.
    /// </summary>
    void OnEnable()
    {
        totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        lightning.text = PlayerPrefs.GetInt("TotalRockLight").ToString();
        rockRoll.text = PlayerPrefs.GetInt("TotalStereo").ToString();
        rapidCook.text = PlayerPrefs.GetInt("TotalRapidCook").ToString();
        lollipop.text = PlayerPrefs.GetInt("TotalLolipop").ToString();
    }
    void OnDisable()
    {
        totalGems.text = PlayerPrefs.GetInt("TotalGems").ToString();
        lightning.text = PlayerPrefs.GetInt("TotalRockLight").ToString();
        rockRoll.text = PlayerPrefs.GetInt("TotalStereo").ToString();
        rapidCook.text = PlayerPrefs.GetInt("TotalRapidCook").ToString();
        lollipop.text = PlayerPrefs.GetInt("TotalLolipop").ToString();
    }

    public void RapidCookActivator()
    {
        if (PlayerPrefs.GetInt("TotalRapidCook") >= 1)
        {
            if (!isRapidActive)
            {
                // Relies on the clicked button being the EventSystem's current selection; its
                // first child is the highlight shown while the boost is toggled on.
                EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(true);
                // Shows the count left after use: a stored 3 displays as 2, while the stored value
                // stays 3.
                rapidCook.text = (PlayerPrefs.GetInt("TotalRapidCook") - 1).ToString();
                isRapidActive = true;
            }
            else
            {
                EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(false);
                rapidCook.text = PlayerPrefs.GetInt("TotalRapidCook").ToString();
                isRapidActive = false;
            }


        }
        else if (PlayerPrefs.GetInt("TotalRapidCook") < 1)
        {
            // Maps the scene name to the code that TheBoostManager.BackButton reads: Level is 1,
            // LevelDonut is 2 and PizzaLevel is 3. Any other scene leaves the previous value, so
            // the shop returns to wherever it last did.
            if (SceneManager.GetActiveScene().name == "Level")
            {
                TheBoostManager.boostSceneValue = 1;
            }
            else if (SceneManager.GetActiveScene().name == "PizzaLevel")
            {
                TheBoostManager.boostSceneValue = 3;
            }
            else if (SceneManager.GetActiveScene().name == "LevelDonut")
            {
                TheBoostManager.boostSceneValue = 2;
            }
            print(TheBoostManager.boostSceneValue);
            SceneManager.LoadScene("BoostShop");
        }
    }
    /// <summary>
    /// Same toggle and shop fallback as RapidCookActivator, for the TotalStereo count and the
    /// isStereoActive flag.
    /// </summary>
    public void RockRollActivator()
    {
        if (PlayerPrefs.GetInt("TotalStereo") >= 1)
        {

            if (!isStereoActive)
            {
                EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(true);
                rockRoll.text = (PlayerPrefs.GetInt("TotalStereo") - 1).ToString();
                isStereoActive = true;
            }
            else
            {
                EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(false);
                rockRoll.text = PlayerPrefs.GetInt("TotalStereo").ToString();
                isStereoActive = false;
            }
        }
        else if (PlayerPrefs.GetInt("TotalStereo") < 1)
        {
            if (SceneManager.GetActiveScene().name == "Level")
            {
                TheBoostManager.boostSceneValue = 1;
            }
            else if (SceneManager.GetActiveScene().name == "PizzaLevel")
            {
                TheBoostManager.boostSceneValue = 3;
            }
            else if (SceneManager.GetActiveScene().name == "LevelDonut")
            {
                TheBoostManager.boostSceneValue = 2;
            }
            SceneManager.LoadScene("BoostShop");
        }
    }
    /// <summary>
    /// Same pattern again, for TotalRockLight and isRockLightActive.
    /// </summary>
    public void LightningActivator()
    {
        if (PlayerPrefs.GetInt("TotalRockLight") >= 1)
        {

            if (!isRockLightActive)
            {
                EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(true);
                lightning.text = (PlayerPrefs.GetInt("TotalRockLight") - 1).ToString();
                isRockLightActive = true;
            }
            else
            {
                EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(false);
                lightning.text = PlayerPrefs.GetInt("TotalRockLight").ToString();
                isRockLightActive = false;
            }


        }
        else if (PlayerPrefs.GetInt("TotalRockLight") < 1)
        {
            if (SceneManager.GetActiveScene().name == "Level")
            {
                TheBoostManager.boostSceneValue = 1;
            }
            else if (SceneManager.GetActiveScene().name == "PizzaLevel")
            {
                TheBoostManager.boostSceneValue = 3;
            }
            else if (SceneManager.GetActiveScene().name == "LevelDonut")
            {
                TheBoostManager.boostSceneValue = 2;
            }
            SceneManager.LoadScene("BoostShop");
        }
    }
    /// <summary>
    /// Always goes to the shop, recording the return scene the same way as the activators.
    /// </summary>
    public void LollipopBuyers()
    {
        if (SceneManager.GetActiveScene().name == "Level")
        {
            TheBoostManager.boostSceneValue = 1;
        }
        else if (SceneManager.GetActiveScene().name == "PizzaLevel")
        {
            TheBoostManager.boostSceneValue = 3;
        }
        else if (SceneManager.GetActiveScene().name == "LevelDonut")
        {
            TheBoostManager.boostSceneValue = 2;
        }
        SceneManager.LoadScene("BoostShop");
    }
}

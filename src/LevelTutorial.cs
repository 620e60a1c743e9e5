/*
 * Runs one of two timed, one-shot tutorial sequences on the level screen, chosen in Start from
 * stored progress. Both coroutines reuse the same dialog object, rewriting its title and body
 * texts and toggling its background image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelTutorial : MonoBehaviour
{
    public GameObject tutDialog;
    public GameObject tutHand;
    public GameObject levelBoosts;
    public GameObject boostTutorial;

	// Use this for initialization
	void Start () {
	    // An UnlockLevel of 0 with the first tutorial unfinished plays it; an UnlockLevel of 1 or
	    // more with BoostTutorial unfinished plays the boost intro. Otherwise nothing runs.
	    if(PlayerPrefs.GetInt("UnlockLevel") == 0 && PlayerPrefs.GetString("FirstTutorial") != "Done")
        {
            StartCoroutine(FirstTutorial(0.5f));
        }
        else if(PlayerPrefs.GetInt("UnlockLevel") >= 1 && PlayerPrefs.GetString("BoostTutorial") != "Done")
        {
            StartCoroutine(BoostTutorial(0.5f));
        }

	}
	
    /// <summary>
    /// After the delay, the dialog shows for 4.1 s, hides for 0.33 s, then reappears without its
    /// background, with new texts and the hand, for 3 s. Done is written only at the end, so
    /// leaving early replays it next time.
    /// </summary>
    IEnumerator FirstTutorial(float delay = 0)
    {
        if(delay != 0)
        {
            yield return new WaitForSeconds(delay);
        }
        levelBoosts.SetActive(false);
        tutDialog.SetActive(true);
        yield return new WaitForSeconds(4.1f);
        tutDialog.SetActive(false);
        yield return new WaitForSeconds(0.33f);
        tutDialog.SetActive(true);
        tutDialog.GetComponent<Image>().enabled = false;
        tutDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Let's Do It!";
        tutDialog.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "Now start your first Burger Shop.";
        tutHand.SetActive(true);
        yield return new WaitForSeconds(3f);
        tutDialog.SetActive(false);
        tutHand.SetActive(false);
        PlayerPrefs.SetString("FirstTutorial","Done");
    }
    IEnumerator BoostTutorial(float delay = 0)
    {
    
        if (delay != 0)
        {
            yield return new WaitForSeconds(delay);
        }
        tutDialog.SetActive(true);
        // Turns the background image back on, because FirstTutorial disables it on the shared
        // dialog.
        tutDialog.GetComponent<Image>().enabled = true;
        tutDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Do You Know About Boost?";
        tutDialog.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "There are several Boost in the game.\nLet's Check out!";
        yield return new WaitForSeconds(3.3f);
        tutDialog.SetActive(false);
        // No Done flag is written here; TheBoostTutorial's SkipTutorial and EndTutorial set the
        // BoostTutorial key.
        boostTutorial.SetActive(true);
    }
}

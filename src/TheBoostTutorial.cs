/*
 * Steps the player through boost tutorial pages that are children of one panel, shown until a Done
 * flag is stored.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class TheBoostTutorial : MonoBehaviour
{
    public GameObject boostTutorials;
	// Use this for initialization
	void Start () {

        if(PlayerPrefs.GetString("BoostTutorial") != "Done")
        {
            StartCoroutine(BoostTutorial(0.33f));
        }
	}
    IEnumerator BoostTutorial(float delay = 0)
    {

        if (delay != 0)
        {
            yield return new WaitForSeconds(delay);
        }
        boostTutorials.SetActive(true);
        boostTutorials.transform.GetChild(0).gameObject.SetActive(true);
    }
	/// <summary>
	/// Takes the index of the next page, so i must be at least 1 and below the child count; i = 2
	/// shows the third page and hides the second.
	/// </summary>
	public void OkButton(int i)
    {
        boostTutorials.transform.GetChild(i).gameObject.SetActive(true);
        boostTutorials.transform.GetChild(i - 1).gameObject.SetActive(false);
    }
    public void SkipTutorial()
    {
        boostTutorials.SetActive(false);
        PlayerPrefs.SetString("BoostTutorial","Done");

    }
    /// <summary>
    /// Unlike SkipTutorial, this also loads the Level scene after marking the tutorial done.
    /// </summary>
    public void EndTutorial()
    {
        boostTutorials.SetActive(false);
        PlayerPrefs.SetString("BoostTutorial", "Done");
        SceneManager.LoadScene("Level");
    }
}

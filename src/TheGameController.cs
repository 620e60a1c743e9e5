/*
 * Runs the shared per-scene logic for three cooking scenes (burger, donut and pizza), choosing
 * what to do by the active scene's name. On Awake it fits the camera to the screen's aspect ratio
 * and frees every waiting seat. It then first unlocks the stations the current level has reached,
 * and next applies each station's stored upgrade level, which hides or shows objects, swaps
 * sprites and writes cook times and coin values to PlayerPrefs. Start launches the scene's intro
 * tutorial; after one second, Update begins seating customers at random free seats, one per delay
 * seconds. The remaining public members are tutorial steps, click pulse animations and a lollipop
 * boost, coordinated through PlayerPrefs keys and Time.timeScale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Facebook.Unity;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Needs objects tagged SystemController and GameSound in the scene. Its Inspector arrays must be
/// sized for every index used below: three of each plate, stove and glass, four fryers and trays,
/// nine fryer and tray sprites, and up to eleven tutorial highlights in the donut scene.
/// </summary>
public class TheGameController : MonoBehaviour
{
    //Scene Objects (Customers)
    [Header("Customer Related Stuff")]
    [Space]
    public GameObject[] customers;                      //ArrayList of the Customers. CUSTOMIZE for your Own Customer Set
    /// <summary>
    /// Indexed by seat number together with seatPositions. Awake sets every entry true,
    /// CreateCustomer sets the chosen seat false, and monitorAvailableSeats reads it to build the
    /// free list.
    /// </summary>
    public bool[] availableSeatForCustomers;            //ArrayList of the chair in WaitingZone. true means Chair is Vacant, false means currently occupied
    /// <summary>
    /// The destination handed to each new customer. Entry i belongs to
    /// availableSeatForCustomers[i], so both arrays must have the same length.
    /// </summary>
    public Vector3[] seatPositions;                     //ArrayList of Seat Position for Customers
    /// <summary>
    /// Awake replaces this with an empty list, so any Inspector contents are discarded.
    /// CreateCustomer appends each spawned instance, and both the duplicate check and the lollipop
    /// boost scan it.
    /// </summary>
    public List<GameObject> currentCustomers;           //LIST of Customers that are currently in the Waiting Area
    /// <summary>
    /// Scanned by customerBasedOnWaitingTime to pick lowest; this class never adds to it.
    /// </summary>
    public List<GameObject> requiredCustomer;                   //Empty List of Customers required to increase the burger level
    /// <summary>
    /// Seconds that reactiveCustomerCreation waits after each spawn before allowing the next. It
    /// counts scaled time, so freezing time in a tutorial also pauses spawning. For example, delay
    /// 4 gives at most one new customer every 4 seconds while seats are free.
    /// </summary>
    public int delay;                                   //timeInterval to introduce new Customer in Scene, RECOMMENDED standard, AT LEAST 4 for 0-5 LEVEL
    /// <summary>
    /// Gate read every frame by Update. Awake clears it, Start sets it after one second, and
    /// CreateCustomer clears it again until the delay has passed.
    /// </summary>
    public bool canCreateNewCustomer;                   //Bool to Activate Customer Creation
    /// <summary>
    /// The customer with the smallest remaining waiting time, as chosen by
    /// customerBasedOnWaitingTime. It keeps its value until the next pick and may be null.
    /// </summary>
    public GameObject lowest;
    /// <summary>
    /// Static, so it survives scene loads, but Awake zeroes it on every load.
    /// </summary>
    public static int sCount;
    /// <summary>
    /// Found by tag in Awake. Update calls its TheMainUISystem.CountCustomers after each spawn.
    /// </summary>
    GameObject systemController;                        //System Component
    /// <summary>
    /// Found by tag in Awake. Supplies the order pop sound in the unlock popups and the lollipop
    /// boost sound.
    /// </summary>
    private GameObject gameSoundController;

    [Space(5f)]
    [Header("Resturant Related Stuff")]
    [Space]
    public GameObject[] allBurgerPlates;
    public GameObject[] allKebabStoves;
    public GameObject[] allHotdogPlates;
    public GameObject[] allSausagePlates;



    public GameObject[] allColaGlass;

    [Space(5f)]
    [Header("Donut")]
    [Space]
    [Tooltip("DonutFryer also use as Pizza Pan")]
    public GameObject[] DonutFryers;

    /// <summary>
    /// Shown by tray level: two trays at levels 0 and 1, three at level 2, four at level 3.
    /// </summary>
    public GameObject[] DonutTrays;

    [Tooltip("Fryer Sprites also use as Pizza Pan Sprites")]
    public Sprite[] fryerSprites;
    /// <summary>
    /// Nine tray sprites, grouped by level in the same layout as fryerSprites.
    /// </summary>
    public Sprite[] traySprites;
    /// <summary>
    /// Drink station root. In the donut scene its child 0 holds three cups. In the pizza scene,
    /// children 0-2 are alternate dispenser looks and child 4 holds three cups, so at least five
    /// children are needed there.
    /// </summary>
    public GameObject ShakeJuice;

    [Space(5f)]
    [Tooltip("All Ingredients also use as Donut & Pizza Ingredients")]
    [Header("Ingredients")]
    [Space]
    public GameObject ingrd_HotdogBun;
    public GameObject ingrd_Hotdogs;
    public GameObject ingrd_BurgerBun;
    public GameObject ingrd_Burgers;
    public GameObject ingrd_Ketchup;
    public GameObject ingrd_Tomato;
    public GameObject ingrd_Cheese;

    [Space(15f)]
    [Header("Tutorial Stuff")]
    [Space]
    public GameObject tutPanel;
    /// <summary>
    /// Tutorial steps toggle this GameObject and, separately, its SpriteRenderer, and several of
    /// them move it next to the item being explained.
    /// </summary>
    public GameObject tutGuider;
    public TextMesh TutText;
    /// <summary>
    /// Highlights by index. Each step usually enables the next entry and disables the previous one.
    /// Many steps also reveal child 0 of an entry as a second cue, so those entries must have a
    /// child.
    /// </summary>
    public GameObject[] tutHighlighting;
    /// <summary>
    /// Guard for the burger intro: GameTutorial requires 0 and sets 1, so the intro can start at
    /// most once per controller instance.
    /// </summary>
    public int tutTemp;
    /// <summary>
    /// Per-instance locks that let only one product pulse and one ingredient pulse run at a time.
    /// Calls made while a pulse is running do nothing.
    /// </summary>
    private bool isProductPulsing, isIngredientPulsing;
    private static bool isPanPulsing;
    public ParticleSystem loliParticles;

    /// <summary>
    /// Set by LoliPop to whether any current customer is seated.
    /// </summary>
    private bool isCustomerOnSeat;
    /// <summary>
    /// Rebuilt by monitorAvailableSeats on every call; Update picks a random entry from it.
    /// </summary>
    List<int> freeSeatIndex = new List<int>();
    /// <summary>
    /// Running minimum for customerBasedOnWaitingTime. It starts at 100 and is restored after each
    /// scan, so when more than one customer is required, a waiting time of 100 or more is never
    /// picked.
    /// </summary>
    float min = 100;

    //-------------------------------------Start Stuff-------------------------------------------//

    void Awake()
    {
        // Stored as floats so the division below keeps its fraction; integer division would give 1
        // for a 16:9 screen.
        float width = Screen.width;
        float height = Screen.height;

        float ratio = width / height;

        // Narrower screens get a larger orthographic size: 16:10 (1.6) gives 5.5, 3:2 (1.5) gives
        // 6.0 and 4:3 (about 1.333) gives 7.0. Ratios of 1.7 and above, such as 16:9 at about
        // 1.777, and ratios below 1.2 keep the camera size set in the scene.
        if (ratio < 1.7f && ratio >= 1.6f)
        {
            Camera.main.orthographicSize = 5.5f;
        }
        else if (ratio < 1.6f && ratio >= 1.45f)
        {
            Camera.main.orthographicSize = 6.0f;
        }
        else if (ratio < 1.45f && ratio >= 1.20f)
        {
            Camera.main.orthographicSize = 7.0f;
        }

        // Zeroed on every scene load so the static value does not carry over from the previous
        // scene.
        sCount = 0;
        // Held false until Start's one-second wait ends, so Update seats nobody during the first
        // second.
        canCreateNewCustomer = false;
        currentCustomers = new List<GameObject>();
        // FindGameObjectWithTag returns null when no object carries the tag, and the GetComponent
        // calls made on these fields later would then fail.
        systemController = GameObject.FindGameObjectWithTag("SystemController");
        gameSoundController = GameObject.FindGameObjectWithTag("GameSound");

        // Every seat starts free, whatever the Inspector held.
        for (int i = 0; i < availableSeatForCustomers.Length; i++)
        {
            availableSeatForCustomers[i] = true;
        }

        // Unlocking runs before upgrading because the unlock methods write level keys that the
        // upgrade methods read in the same frame. For example, on burger level 4 with no hotdog
        // keys stored, unlockedProducts writes 1s and UpgradeLeveloftheBurgerGame then keeps
        // hotdog plate 0 active. Scenes with any other name skip both steps.
        if (SceneManager.GetActiveScene().name == "DonutGame")
        {

            unlockedDonutProducts();
            UpgradeLeveloftheDonutGame();
        }
        else if (SceneManager.GetActiveScene().name == "BurgerGame")
        {

            unlockedProducts();
            UpgradeLeveloftheBurgerGame();
        }
        else if (SceneManager.GetActiveScene().name == "PizzaGame")
        {

            unlockedPizzaProducts();
            UpgradeLevelofthePizzaGame();
        }
    }


    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the one-second wait below does not block
    /// the rest of the scene.
    /// </summary>
    IEnumerator Start()
    {
        // Each intro coroutine checks its own level-1 and completion conditions and ends at once
        // when they fail.
        if (SceneManager.GetActiveScene().name == "BurgerGame")
        {
            StartCoroutine(GameTutorial());
        }
        else if (SceneManager.GetActiveScene().name == "DonutGame")
        {
            StartCoroutine(DonutGameTutorial());
        }
        else if (SceneManager.GetActiveScene().name == "PizzaGame")
        {
            StartCoroutine(PizzaGameTutorial());
        }

        // Counts scene loads in RateUs while the stored value is positive; a stored value of 0 or
        // below stops the counting. For example, a missing key reads as 1 and is written back as
        // 2.
        if (PlayerPrefs.GetInt("RateUs", 1) > 0)
        {
            PlayerPrefs.SetInt("RateUs", PlayerPrefs.GetInt("RateUs", 1) + 1);
        }

        // Waits one scaled second; after this, Update may seat the first customer.
        yield return new WaitForSeconds(1.0f);

        canCreateNewCustomer = true;
    }

    /// <summary>
    /// Applies each burger-scene station's stored level from PlayerPrefs. Fryer, plate and machine
    /// levels decide how many of three objects stay active and which cook time is written. Item
    /// levels decide the coin value written under that level's product key. A level outside the
    /// handled values matches no branch and leaves that station as the scene set it.
    /// </summary>
    void UpgradeLeveloftheBurgerGame()
    {

        // The hotdog fryer defaults to 0, meaning locked: all three sausage plates are hidden and
        // HotDogTime is left unwritten.
        if (PlayerPrefs.GetInt("01_HotDogFryer_Level", 0) == 0)
        {
            allSausagePlates[0].SetActive(false);
            allSausagePlates[1].SetActive(false);
            allSausagePlates[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("01_HotDogFryer_Level") == 1)
        {
            allSausagePlates[1].SetActive(false);
            allSausagePlates[2].SetActive(false);

            // While the rapid boost is active the cook time is written as 0 at every level.
            // Otherwise the time falls to 7, 5 and 3 seconds for levels 1, 2 and 3; KebabTime
            // below follows the same rule.
            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("HotDogTime", 0f);
            }

            else
            {
                PlayerPrefs.SetFloat("HotDogTime", 7f);
            }
        }
        else if (PlayerPrefs.GetInt("01_HotDogFryer_Level") == 2)
        {
            allSausagePlates[2].SetActive(false);

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("HotDogTime", 0f);
            }

            else
            {
                PlayerPrefs.SetFloat("HotDogTime", 5f);
            }
        }
        else if (PlayerPrefs.GetInt("01_HotDogFryer_Level") == 3)
        {
            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("HotDogTime", 0f);
            }

            else
            {
                PlayerPrefs.SetFloat("HotDogTime", 3f);
            }
        }
        // Sausage level 0 hides the sausage ingredient; levels 1 to 3 price the sausage at 5, 7
        // and 9 coins.
        if (PlayerPrefs.GetInt("02_Sausage_Level", 0) == 0)
        {
            ingrd_Hotdogs.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("02_Sausage_Level", 1) == 1)
        {
            // Coin keys end in "(Clone)_Coin", where "(Clone)" is the suffix Unity appends to the
            // name of an instantiated copy. Only the current level's product key is written, so
            // keys for the other levels keep whatever they already held.
            PlayerPrefs.SetInt("Product_04_L1_Sausage" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("02_Sausage_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_04_L2_Sausage" + "(Clone)" + "_Coin", 7);
        }
        else if (PlayerPrefs.GetInt("02_Sausage_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_04_L3_Sausage" + "(Clone)" + "_Coin", 9);
        }

        // Hotdog plate level n keeps plates 0 to n-1; level 0 hides all three.
        if (PlayerPrefs.GetInt("04_HotDogPlate_Level", 0) == 0)
        {
            allHotdogPlates[0].SetActive(false);
            allHotdogPlates[1].SetActive(false);
            allHotdogPlates[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("04_HotDogPlate_Level") == 1)
        {
            allHotdogPlates[1].SetActive(false);
            allHotdogPlates[2].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("04_HotDogPlate_Level") == 2)
        {
            allHotdogPlates[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("04_HotDogPlate_Level") == 3)
        {
            //All customers required burger are taking from this plate so no change its theory
        }

        // Hotdog bun level 0 hides the bun; levels 1 to 3 price the plain hotdog at 3, 5 and 7.
        if (PlayerPrefs.GetInt("03_HotDogBun_Level", 0) == 0)
        {
            ingrd_HotdogBun.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("03_HotDogBun_Level") == 1)
        {
            PlayerPrefs.SetInt("Product_03_L1_HotDog" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("03_HotDogBun_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_03_L2_HotDog" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("03_HotDogBun_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_03_L3_HotDog" + "(Clone)" + "_Coin", 7);
        }

        // Unlike the hotdog keys, the burger fryer defaults to 1, so a fresh save already has one
        // stove. A stored 0 matches no branch and leaves the stoves and KebabTime as they were.
        if (PlayerPrefs.GetInt("01_BurgerFryer_Level", 1) == 1)
        {
            allKebabStoves[1].SetActive(false);
            allKebabStoves[2].SetActive(false);

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("KebabTime", 0f);
            }

            else
            {
                PlayerPrefs.SetFloat("KebabTime", 7f);
            }
        }
        else if (PlayerPrefs.GetInt("01_BurgerFryer_Level") == 2)
        {
            allKebabStoves[2].SetActive(false);

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("KebabTime", 0f);
            }

            else
            {
                PlayerPrefs.SetFloat("KebabTime", 5f);
            }
        }
        else if (PlayerPrefs.GetInt("01_BurgerFryer_Level") == 3)
        {
            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("KebabTime", 0f);
            }

            else
            {
                PlayerPrefs.SetFloat("KebabTime", 3f);
            }
        }

        // Defaults to 1; kebab coins are 5, 7 and 9 by level.
        if (PlayerPrefs.GetInt("02_Kebab_Level", 1) == 1)
        {
            PlayerPrefs.SetInt("Product_02_L1_Kebab" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("02_Kebab_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_02_L2_Kebab" + "(Clone)" + "_Coin", 7);
        }
        else if (PlayerPrefs.GetInt("02_Kebab_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_02_L3_Kebab" + "(Clone)" + "_Coin", 9);
        }

        // Defaults to 1, so the first burger plate is available from the start.
        if (PlayerPrefs.GetInt("04_BurgerPlate_Level", 1) == 1)
        {
            allBurgerPlates[1].SetActive(false);
            allBurgerPlates[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("04_BurgerPlate_Level") == 2)
        {
            allBurgerPlates[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("04_BurgerPlate_Level") == 3)
        {
            //All customers required burger are taking from this plate so no change its theory
        }

        // Burger price is 3, 5 and 7 by bun level, with level 1 as the default.
        if (PlayerPrefs.GetInt("03_BurgerBun_Level", 1) == 1)
        {
            PlayerPrefs.SetInt("Product_01_L1_Burger" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("03_BurgerBun_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_01_L2_Burger" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("03_BurgerBun_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_01_L3_Burger" + "(Clone)" + "_Coin", 7);
        }

        // ColaTime does not look at the rapid boost; it is 7, 5 or 3 seconds by machine level.
        if (PlayerPrefs.GetInt("01_ColaMachine_Level", 1) == 1)
        {
            allColaGlass[1].SetActive(false);
            allColaGlass[2].SetActive(false);
            PlayerPrefs.SetFloat("ColaTime", 7f);
        }
        else if (PlayerPrefs.GetInt("01_ColaMachine_Level") == 2)
        {
            allColaGlass[2].SetActive(false);
            PlayerPrefs.SetFloat("ColaTime", 5f);
        }
        else if (PlayerPrefs.GetInt("01_ColaMachine_Level") == 3)
        {
            PlayerPrefs.SetFloat("ColaTime", 3f);
        }

        // Coke price is 5, 7 and 9 by glass level.
        if (PlayerPrefs.GetInt("02_Glass_Level", 1) == 1)
        {
            PlayerPrefs.SetInt("Product_05_L1_Coke" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("02_Glass_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_05_L2_Coke" + "(Clone)" + "_Coin", 7);
        }
        else if (PlayerPrefs.GetInt("02_Glass_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_05_L3_Coke" + "(Clone)" + "_Coin", 9);
        }

        // Ketchup stays hidden until unlockedProducts lifts its level, which happens past player
        // level 10.
        if (PlayerPrefs.GetInt("05_Ketchup_Level", 0) == 0)
        {
            ingrd_Ketchup.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("05_Ketchup_Level") == 1)
        {
            PlayerPrefs.SetInt("Product_06_L1_HotDog-Ketchup" + "(Clone)" + "_Coin", 3);

            // The tutorial key goes from unset to "Active" here, and to "Done" inside
            // GameTutorial08, which only runs while the key reads "Active". So the popup appears
            // at ketchup level 1 and keeps reappearing on later loads until it completes once.
            if (PlayerPrefs.GetString("GameTutorial_K") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_K", "Active");
                StartCoroutine(GameTutorial08());
            }
        }
        else if (PlayerPrefs.GetInt("05_Ketchup_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_06_L2_HotDog-Ketchup" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("05_Ketchup_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_06_L3_HotDog-Ketchup" + "(Clone)" + "_Coin", 7);
        }

        // Cheese is unlocked past player level 22; its level-1 branch starts GameTutorial10 in the
        // same way.
        if (PlayerPrefs.GetInt("03_Cheese_Level", 0) == 0)
        {
            ingrd_Cheese.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("03_Cheese_Level") == 1)
        {
            PlayerPrefs.SetInt("Product_08_L1_Burger-Cheese" + "(Clone)" + "_Coin", 3);

            if (PlayerPrefs.GetString("GameTutorial_C") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_C", "Active");
                StartCoroutine(GameTutorial10());
            }
        }
        else if (PlayerPrefs.GetInt("03_Cheese_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_08_L2_Burger-Cheese" + "(Clone)" + "_Coin", 5);

        }
        else if (PlayerPrefs.GetInt("03_Cheese_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_08_L3_Burger-Cheese" + "(Clone)" + "_Coin", 7);

        }

        // Tomato level 0 hides the tomato but still writes the level-1 tomato burger price of 3.
        if (PlayerPrefs.GetInt("04_Tomato_Level", 0) == 0)
        {
            ingrd_Tomato.SetActive(false);
            PlayerPrefs.SetInt("Product_07_L1_Burger-Tomato" + "(Clone)" + "_Coin", 3);

        }
        else if (PlayerPrefs.GetInt("04_Tomato_Level") == 1)
        {
            PlayerPrefs.SetInt("Product_07_L1_Burger-Tomato" + "(Clone)" + "_Coin", 3);

            if (PlayerPrefs.GetString("GameTutorial_T") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_T", "Active");
                StartCoroutine(GameTutorial09());
            }
        }
        else if (PlayerPrefs.GetInt("04_Tomato_Level") == 2)
        {
            PlayerPrefs.SetInt("Product_07_L2_Burger-Tomato" + "(Clone)" + "_Coin", 5);

        }
        else if (PlayerPrefs.GetInt("04_Tomato_Level") == 3)
        {
            PlayerPrefs.SetInt("Product_07_L3_Burger-Tomato" + "(Clone)" + "_Coin", 7);

        }
    }

    /// <summary>
    /// Applies the donut scene's stored levels. Fryer and tray levels choose how many of four
    /// objects remain visible and which sprite group they wear. Juicer, cup, bowl and sprinkle
    /// levels show or hide the ShakeJuice station and the reused ingredient fields and write coin
    /// values. Reaching level 1 of a topping or the juicer starts its one-time popup.
    /// </summary>
    void UpgradeLeveloftheDonutGame()
    {
        // Donut price is 3, 5 and 7 by level, with level 1 as the default.
        if (PlayerPrefs.GetInt("06_Donut_Level", 1) == 1)
        {
            PlayerPrefs.SetInt("DoPro_01_L1_Donut" + "(Clone)" + "_Coin", 3);

        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2)
        {
            PlayerPrefs.SetInt("DoPro_01_L2_Donut" + "(Clone)" + "_Coin", 5);

        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3)
        {
            PlayerPrefs.SetInt("DoPro_01_L3_Donut" + "(Clone)" + "_Coin", 7);

        }

        // Level 1 hides fryers 2 and 3, and level 2 hides fryer 3; the remaining fryers get
        // sprites 0-1, 2-4 or 5-8. DonutTime follows the same rule as the burger timers: 0 under
        // the boost, else 7, 5 or 3.
        if (PlayerPrefs.GetInt("05_DonutFryer_Level", 1) == 1)
        {
            DonutFryers[0].GetComponent<SpriteRenderer>().sprite = fryerSprites[0];
            DonutFryers[1].GetComponent<SpriteRenderer>().sprite = fryerSprites[1];
            DonutFryers[2].SetActive(false);
            DonutFryers[3].SetActive(false);

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("DonutTime", 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("DonutTime", 7f);
            }

        }
        else if (PlayerPrefs.GetInt("05_DonutFryer_Level") == 2)
        {
            DonutFryers[0].GetComponent<SpriteRenderer>().sprite = fryerSprites[2];
            DonutFryers[1].GetComponent<SpriteRenderer>().sprite = fryerSprites[3];
            DonutFryers[2].GetComponent<SpriteRenderer>().sprite = fryerSprites[4];
            DonutFryers[3].SetActive(false);

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("DonutTime", 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("DonutTime", 5f);
            }
        }
        else if (PlayerPrefs.GetInt("05_DonutFryer_Level") == 3)
        {
            DonutFryers[0].GetComponent<SpriteRenderer>().sprite = fryerSprites[5];
            DonutFryers[1].GetComponent<SpriteRenderer>().sprite = fryerSprites[6];
            DonutFryers[2].GetComponent<SpriteRenderer>().sprite = fryerSprites[7];
            DonutFryers[3].GetComponent<SpriteRenderer>().sprite = fryerSprites[8];

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("DonutTime", 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("DonutTime", 3f);
            }
        }

        // Tray levels 0 and 1 give the same two-tray layout. Level 2 uses three trays with sprites
        // 2-4, and level 3 uses four with sprites 5-8.
        if (PlayerPrefs.GetInt("03_DonutTray_Level", 0) == 0)
        {
            DonutTrays[0].GetComponent<SpriteRenderer>().sprite = traySprites[0];
            DonutTrays[1].GetComponent<SpriteRenderer>().sprite = traySprites[1];
            DonutTrays[2].SetActive(false);
            DonutTrays[3].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("03_DonutTray_Level") == 1)
        {
            DonutTrays[0].GetComponent<SpriteRenderer>().sprite = traySprites[0];
            DonutTrays[1].GetComponent<SpriteRenderer>().sprite = traySprites[1];
            DonutTrays[2].SetActive(false);
            DonutTrays[3].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("03_DonutTray_Level") == 2)
        {
            DonutTrays[0].GetComponent<SpriteRenderer>().sprite = traySprites[2];
            DonutTrays[1].GetComponent<SpriteRenderer>().sprite = traySprites[3];
            DonutTrays[2].GetComponent<SpriteRenderer>().sprite = traySprites[4];
            DonutTrays[3].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("03_DonutTray_Level") == 3)
        {
            DonutTrays[0].GetComponent<SpriteRenderer>().sprite = traySprites[5];
            DonutTrays[1].GetComponent<SpriteRenderer>().sprite = traySprites[6];
            DonutTrays[2].GetComponent<SpriteRenderer>().sprite = traySprites[7];
            DonutTrays[3].GetComponent<SpriteRenderer>().sprite = traySprites[8];
        }

        // Cup level n keeps the first n of the three cups under ShakeJuice's first child.
        // ShakeTime is written only for levels 1 to 3 and ignores the boost.
        if (PlayerPrefs.GetInt("07_Glass_Level", 0) == 0)
        {
            ShakeJuice.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("07_Glass_Level") == 1)
        {
            ShakeJuice.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);

            PlayerPrefs.SetFloat("ShakeTime", 7f);
        }
        else if (PlayerPrefs.GetInt("07_Glass_Level") == 2)
        {
            ShakeJuice.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);

            PlayerPrefs.SetFloat("ShakeTime", 5f);
        }
        else if (PlayerPrefs.GetInt("07_Glass_Level") == 3)
        {
            PlayerPrefs.SetFloat("ShakeTime", 3f);
        }

        // Juicer level 0 hides the whole drink station, cups included. Level 1 activates it and
        // sets three prices: shake 3, fruit 2 and wafer 2.
        if (PlayerPrefs.GetInt("04_JuicerMachine_Level", 0) == 0)
        {
            ShakeJuice.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("04_JuicerMachine_Level") == 1)
        {
            ShakeJuice.SetActive(true);

            PlayerPrefs.SetInt("DoPro_06_L1_Shake" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("DoPro_07_L1_ShakeFruit" + "(Clone)" + "_Coin", 2);
            PlayerPrefs.SetInt("DoPro_08_L1_ShakeWafer" + "(Clone)" + "_Coin", 2);

            if (PlayerPrefs.GetString("DonutGameTutorial_Shake") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_Shake", "Active");
                StartCoroutine(DonutGameTutorial09());
            }
        }
        else if (PlayerPrefs.GetInt("04_JuicerMachine_Level") == 2)
        {
            // Prices rise to 5, 3 and 3 at level 2, and to 7, 4 and 4 at level 3.
            PlayerPrefs.SetInt("DoPro_06_L2_Shake" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("DoPro_07_L2_ShakeFruit" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("DoPro_08_L2_ShakeWafer" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("04_JuicerMachine_Level") == 3)
        {
            PlayerPrefs.SetInt("DoPro_06_L3_Shake" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("DoPro_07_L3_ShakeFruit" + "(Clone)" + "_Coin", 4);
            PlayerPrefs.SetInt("DoPro_08_L3_ShakeWafer" + "(Clone)" + "_Coin", 4);
        }

        // The chocolate bowl is shown through ingrd_HotdogBun and is unlocked past player level 3
        // by unlockedDonutProducts.
        if (PlayerPrefs.GetInt("08_ChocoBowl_Level", 0) == 0)
        {
            ingrd_HotdogBun.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1)
        {
            ingrd_HotdogBun.SetActive(true);
            PlayerPrefs.SetInt("DoPro_02_L1_Choco" + "(Clone)" + "_Coin", 3);

            if (PlayerPrefs.GetString("DonutGameTutorial_C") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_C", "Active");
                StartCoroutine(DonutGameTutorial05());
            }
        }
        else if (PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2)
        {
            PlayerPrefs.SetInt("DoPro_02_L2_Choco" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3)
        {
            PlayerPrefs.SetInt("DoPro_02_L3_Choco" + "(Clone)" + "_Coin", 7);
        }

        // 01_StrawBowl_Level drives ingrd_BurgerBun and is unlocked past player level 23.
        if (PlayerPrefs.GetInt("01_StrawBowl_Level", 0) == 0)
        {
            ingrd_BurgerBun.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("01_StrawBowl_Level") == 1)
        {
            ingrd_BurgerBun.SetActive(true);
            PlayerPrefs.SetInt("DoPro_04_L1_Straw" + "(Clone)" + "_Coin", 3);

            if (PlayerPrefs.GetString("DonutGameTutorial_S") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_S", "Active");
                StartCoroutine(DonutGameTutorial07());
            }
        }
        else if (PlayerPrefs.GetInt("01_StrawBowl_Level") == 2)
        {
            PlayerPrefs.SetInt("DoPro_04_L2_Straw" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("01_StrawBowl_Level") == 3)
        {
            PlayerPrefs.SetInt("DoPro_04_L3_Straw" + "(Clone)" + "_Coin", 7);
        }

        // 09_ChocoSprink_Level drives ingrd_Hotdogs and is unlocked past player level 11.
        if (PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            ingrd_Hotdogs.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            ingrd_Hotdogs.SetActive(true);
            PlayerPrefs.SetInt("DoPro_03_L1_ChocoSprink" + "(Clone)" + "_Coin", 3);

            if (PlayerPrefs.GetString("DonutGameTutorial_CC") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_CC", "Active");
                StartCoroutine(DonutGameTutorial06());
            }
        }
        else if (PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            PlayerPrefs.SetInt("DoPro_03_L2_ChocoSprink" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            PlayerPrefs.SetInt("DoPro_03_L3_ChocoSprink" + "(Clone)" + "_Coin", 7);
        }

        // 02_StrawSprink_Level drives ingrd_Burgers and is unlocked past player level 34.
        if (PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            ingrd_Burgers.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            ingrd_Burgers.SetActive(true);
            PlayerPrefs.SetInt("DoPro_05_L1_StrawSprink" + "(Clone)" + "_Coin", 3);

            if (PlayerPrefs.GetString("DonutGameTutorial_SR") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_SR", "Active");
                StartCoroutine(DonutGameTutorial08());
            }
        }
        else if (PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            PlayerPrefs.SetInt("DoPro_05_L2_StrawSprink" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            PlayerPrefs.SetInt("DoPro_05_L3_StrawSprink" + "(Clone)" + "_Coin", 7);
        }
    }

    /// <summary>
    /// Applies the pizza scene's stored levels. Topping levels show the reused ingredient fields
    /// and set prices. The oven level arranges the pans held in DonutFryers. The dispenser level
    /// picks one of three dispenser looks under ShakeJuice and how many cups it shows.
    /// </summary>
    void UpgradeLevelofthePizzaGame()
    {
        // All three sauce levels write the same L1-tagged key, so that key holds 3, 5 or 7 by
        // level. The cheese block below follows the same pattern.
        if (PlayerPrefs.GetInt("01_Sauce_Level", 1) == 1)
        {
            PlayerPrefs.SetInt("PizPro_01_L1_Sauce" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("01_Sauce_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_01_L1_Sauce" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("01_Sauce_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_01_L1_Sauce" + "(Clone)" + "_Coin", 7);
        }

        if (PlayerPrefs.GetInt("02_PCheese_Level", 1) == 1)
        {
            PlayerPrefs.SetInt("PizPro_02_L1_Cheese" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("02_PCheese_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_02_L1_Cheese" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("02_PCheese_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_02_L1_Cheese" + "(Clone)" + "_Coin", 7);
        }

        // Chicken is shown through ingrd_HotdogBun and unlocked past player level 5; its price is
        // 3, 5 and 7 by level.
        if (PlayerPrefs.GetInt("03_Chicken_Level", 0) == 0)
        {
            ingrd_HotdogBun.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 1)
        {
            ingrd_HotdogBun.SetActive(true);
            PlayerPrefs.SetInt("PizPro_03_L1_Chicken" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_03_L2_Chicken" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_03_L3_Chicken" + "(Clone)" + "_Coin", 7);
        }

        // Sausage is shown through ingrd_Hotdogs and unlocked past player level 14; its keys use
        // product number 27.
        if (PlayerPrefs.GetInt("04_PSausage_Level", 0) == 0)
        {
            ingrd_Hotdogs.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 1)
        {
            ingrd_Hotdogs.SetActive(true);
            PlayerPrefs.SetInt("PizPro_27_L1_Sausage" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_27_L2_Sausage" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_27_L3_Sausage" + "(Clone)" + "_Coin", 7);
        }

        // 05_Prowns_Level drives ingrd_BurgerBun and is unlocked past player level 21.
        if (PlayerPrefs.GetInt("05_Prowns_Level", 0) == 0)
        {
            ingrd_BurgerBun.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 1)
        {
            ingrd_BurgerBun.SetActive(true);
            PlayerPrefs.SetInt("PizPro_19_L1_Prowns" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_19_L2_Prowns" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_19_L3_Prowns" + "(Clone)" + "_Coin", 7);
        }

        // Meat is shown through ingrd_Burgers and unlocked past player level 30.
        if (PlayerPrefs.GetInt("06_Meat_Level", 0) == 0)
        {
            ingrd_Burgers.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 1)
        {
            ingrd_Burgers.SetActive(true);
            PlayerPrefs.SetInt("PizPro_11_L1_Meat" + "(Clone)" + "_Coin", 3);
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_11_L2_Meat" + "(Clone)" + "_Coin", 5);
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_11_L3_Meat" + "(Clone)" + "_Coin", 7);
        }

        // A single vegetables level controls three reused ingredient objects and the prices of
        // every combination pizza: 28 keys per level, all at 3, 5 or 7.
        if (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0)
        {
            ingrd_Tomato.SetActive(false);
            ingrd_Ketchup.SetActive(false);
            ingrd_Cheese.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("07_Veges_Level") == 1)
        {
            ingrd_Tomato.SetActive(true);
            ingrd_Ketchup.SetActive(true);
            ingrd_Cheese.SetActive(true);


            PlayerPrefs.SetInt("PizPro_04_L1_ChickVeg" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_05_L1_ChickOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_06_L1_ChickMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_07_L1_ChickVegOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_08_L1_ChickVegMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_09_L1_ChickOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_10_L1_ChickVegOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_12_L1_MeatVeg" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_13_L1_MeatOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_14_L1_MeatMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_15_L1_MeatVegOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_16_L1_MeatVegMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_17_L1_MeatOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_18_L1_MeatVegOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_20_L1_PrownVeg" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_21_L1_PrownOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_22_L1_PrownMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_23_L1_PrownVegOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_24_L1_PrownVegMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_25_L1_PrownOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_26_L1_PrownVegOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_28_L1_SusagVeg" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_29_L1_SusagOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_30_L1_SusagMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_31_L1_SusagVegOliv" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_32_L1_SusagVegMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_33_L1_SusagOlivMush" + "(Clone)" + "_Coin", 3);
            PlayerPrefs.SetInt("PizPro_34_L1_SusagVegOlivMush" + "(Clone)" + "_Coin", 3);

        }
        else if (PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            PlayerPrefs.SetInt("PizPro_04_L2_ChickVeg" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_05_L2_ChickOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_06_L2_ChickMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_07_L2_ChickVegOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_08_L2_ChickVegMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_09_L2_ChickOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_10_L2_ChickVegOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_12_L2_MeatVeg" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_13_L2_MeatOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_14_L2_MeatMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_15_L2_MeatVegOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_16_L2_MeatVegMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_17_L2_MeatOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_18_L2_MeatVegOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_20_L2_PrownVeg" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_21_L2_PrownOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_22_L2_PrownMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_23_L2_PrownVegOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_24_L2_PrownVegMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_25_L2_PrownOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_26_L2_PrownVegOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_28_L2_SusagVeg" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_29_L2_SusagOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_30_L2_SusagMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_31_L2_SusagVegOliv" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_32_L2_SusagVegMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_33_L2_SusagOlivMush" + "(Clone)" + "_Coin", 5);
            PlayerPrefs.SetInt("PizPro_34_L2_SusagVegOlivMush" + "(Clone)" + "_Coin", 5);

        }
        else if (PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            PlayerPrefs.SetInt("PizPro_04_L3_ChickVeg" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_05_L3_ChickOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_06_L3_ChickMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_07_L3_ChickVegOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_08_L3_ChickVegMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_09_L3_ChickOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_10_L3_ChickVegOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_12_L3_MeatVeg" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_13_L3_MeatOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_14_L3_MeatMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_15_L3_MeatVegOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_16_L3_MeatVegMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_17_L3_MeatOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_18_L3_MeatVegOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_20_L3_PrownVeg" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_21_L3_PrownOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_22_L3_PrownMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_23_L3_PrownVegOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_24_L3_PrownVegMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_25_L3_PrownOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_26_L3_PrownVegOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_28_L3_SusagVeg" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_29_L3_SusagOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_30_L3_SusagMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_31_L3_SusagVegOliv" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_32_L3_SusagVegMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_33_L3_SusagOlivMush" + "(Clone)" + "_Coin", 7);
            PlayerPrefs.SetInt("PizPro_34_L3_SusagVegOlivMush" + "(Clone)" + "_Coin", 7);
        }

        if (PlayerPrefs.GetInt("08_Pan_Level", 1) == 1)
        {
        }
        else if (PlayerPrefs.GetInt("08_Pan_Level") == 2)
        {
        }
        else if (PlayerPrefs.GetInt("08_Pan_Level") == 3)
        {
        }

        // Oven level 1 hides pans 0 and 3 and gives the two middle pans sprites 0-1. Level 2 hides
        // pan 3 and gives pans 0-2 sprites 2-4. Level 3 gives all four pans sprites 5-8. OvenTime
        // is 0 under the boost, else 7, 5 or 3.
        if (PlayerPrefs.GetInt("09_Oven_Level", 1) == 1)
        {
            DonutFryers[0].SetActive(false);
            DonutFryers[3].SetActive(false);
            DonutFryers[1].GetComponent<SpriteRenderer>().sprite = fryerSprites[0];
            DonutFryers[2].GetComponent<SpriteRenderer>().sprite = fryerSprites[1];

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("OvenTime", 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("OvenTime", 7f);
            }

        }
        else if (PlayerPrefs.GetInt("09_Oven_Level") == 2)
        {
            DonutFryers[3].SetActive(false);
            DonutFryers[0].GetComponent<SpriteRenderer>().sprite = fryerSprites[2];
            DonutFryers[1].GetComponent<SpriteRenderer>().sprite = fryerSprites[3];
            DonutFryers[2].GetComponent<SpriteRenderer>().sprite = fryerSprites[4];

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("OvenTime", 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("OvenTime", 5f);
            }
        }
        else if (PlayerPrefs.GetInt("09_Oven_Level") == 3)
        {
            DonutFryers[0].GetComponent<SpriteRenderer>().sprite = fryerSprites[5];
            DonutFryers[1].GetComponent<SpriteRenderer>().sprite = fryerSprites[6];
            DonutFryers[2].GetComponent<SpriteRenderer>().sprite = fryerSprites[7];
            DonutFryers[3].GetComponent<SpriteRenderer>().sprite = fryerSprites[8];

            if (TheBoostActivator.isRapidActive == true)
            {
                PlayerPrefs.SetFloat("OvenTime", 0f);
            }
            else
            {
                PlayerPrefs.SetFloat("OvenTime", 3f);
            }
        }

        // The dispenser level activates exactly one of ShakeJuice children 0-2 and sets the cups
        // under child 4: level 1 shows cup 0, level 2 cups 1 and 2, and level 3 all three.
        // SoftDrinkTime ignores the boost.
        if (PlayerPrefs.GetInt("10_Dispenser_Level", 1) == 1)
        {
            ShakeJuice.transform.GetChild(0).gameObject.SetActive(true);
            ShakeJuice.transform.GetChild(1).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(2).gameObject.SetActive(false);

            ShakeJuice.transform.GetChild(4).transform.GetChild(0).gameObject.SetActive(true);
            ShakeJuice.transform.GetChild(4).transform.GetChild(1).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(4).transform.GetChild(2).gameObject.SetActive(false);

            PlayerPrefs.SetFloat("SoftDrinkTime", 7f);
        }
        else if (PlayerPrefs.GetInt("10_Dispenser_Level") == 2)
        {
            ShakeJuice.transform.GetChild(0).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(1).gameObject.SetActive(true);
            ShakeJuice.transform.GetChild(2).gameObject.SetActive(false);

            ShakeJuice.transform.GetChild(4).transform.GetChild(0).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(4).transform.GetChild(1).gameObject.SetActive(true);
            ShakeJuice.transform.GetChild(4).transform.GetChild(2).gameObject.SetActive(true);

            PlayerPrefs.SetFloat("SoftDrinkTime", 5f);
        }
        else if (PlayerPrefs.GetInt("10_Dispenser_Level") == 3)
        {
            ShakeJuice.transform.GetChild(0).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(1).gameObject.SetActive(false);
            ShakeJuice.transform.GetChild(2).gameObject.SetActive(true);

            ShakeJuice.transform.GetChild(4).transform.GetChild(0).gameObject.SetActive(true);
            ShakeJuice.transform.GetChild(4).transform.GetChild(1).gameObject.SetActive(true);
            ShakeJuice.transform.GetChild(4).transform.GetChild(2).gameObject.SetActive(true);

            PlayerPrefs.SetFloat("SoftDrinkTime", 3f);
        }
    }

    /// <summary>
    /// Raises the burger-scene station levels the player's level has reached, writing only to
    /// PlayerPrefs. The UpgradeLeveloftheBurgerGame call that follows in Awake turns those levels
    /// into scene changes. Thresholds are: hotdog past 3, ketchup past 10, tomato past 16 and
    /// cheese past 22.
    /// </summary>
    void unlockedProducts()
    {

        if (TheLevelManager.currentLevel > 3)
        {

            // If any of the four hotdog keys reads 0, all four are written as 1, which also lowers
            // any that were higher. For example, fryer 3 with plate 0 ends as fryer 1 and plate 1.
            if (PlayerPrefs.GetInt("01_HotDogFryer_Level", 0) == 0 || PlayerPrefs.GetInt("02_Sausage_Level", 0) == 0 || PlayerPrefs.GetInt("04_HotDogPlate_Level", 0) == 0 || PlayerPrefs.GetInt("03_HotDogBun_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("01_HotDogFryer_Level", 1);
                PlayerPrefs.SetInt("02_Sausage_Level", 1);
                PlayerPrefs.SetInt("04_HotDogPlate_Level", 1);
                PlayerPrefs.SetInt("03_HotDogBun_Level", 1);

            }

            // Unlike the ketchup, tomato and cheese popups, this one is started from here and has
            // no ingredient-level check. It runs on every burger load past player level 3 until it
            // reaches Done.
            if (PlayerPrefs.GetString("GameTutorial_HD") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_HD", "Active");
                StartCoroutine(GameTutorial11());
            }
        }


        // Only a missing or 0 level is raised, so an upgraded ketchup level is kept; the tomato
        // and cheese checks below work the same way.
        if (TheLevelManager.currentLevel > 10 && PlayerPrefs.GetInt("05_Ketchup_Level", 0) == 0)
        {

            PlayerPrefs.SetInt("05_Ketchup_Level", 1);
        }


        if (TheLevelManager.currentLevel > 16 && PlayerPrefs.GetInt("04_Tomato_Level", 0) == 0)
        {

            PlayerPrefs.SetInt("04_Tomato_Level", 1);
        }


        if (TheLevelManager.currentLevel > 22 && PlayerPrefs.GetInt("03_Cheese_Level", 0) == 0)
        {

            PlayerPrefs.SetInt("03_Cheese_Level", 1);
        }
    }

    /// <summary>
    /// Donut-scene unlocks by player level: 08_ChocoBowl_Level past 3, 09_ChocoSprink_Level past
    /// 11, 01_StrawBowl_Level past 23, 02_StrawSprink_Level past 34, and cups and juicer past 44.
    /// Each unlock only lifts a level of 0 to 1.
    /// </summary>
    void unlockedDonutProducts()
    {

        if (TheLevelManager.currentLevel > 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level", 0) == 0)
        {
            PlayerPrefs.SetInt("08_ChocoBowl_Level", 1);
        }


        if (TheLevelManager.currentLevel > 11 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            PlayerPrefs.SetInt("09_ChocoSprink_Level", 1);
        }
        if (TheLevelManager.currentLevel > 23 && PlayerPrefs.GetInt("01_StrawBowl_Level", 0) == 0)
        {
            PlayerPrefs.SetInt("01_StrawBowl_Level", 1);
        }
        if (TheLevelManager.currentLevel > 34 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            PlayerPrefs.SetInt("02_StrawSprink_Level", 1);
        }
        if (TheLevelManager.currentLevel > 44)
        {
            if (PlayerPrefs.GetInt("07_Glass_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("07_Glass_Level", 1);
            }

            if (PlayerPrefs.GetInt("04_JuicerMachine_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("04_JuicerMachine_Level", 1);
            }
        }
    }

    /// <summary>
    /// Pizza-scene unlocks: chicken past 5, sausage past 14, prowns past 21, meat past 30 and
    /// vegetables past 38. Each marks its popup Active while it is not Done, but each popup plays
    /// only on the exact next level (6, 15, 22, 31 or 39). So at most one passes its guard per
    /// load, and on later levels the key stays Active.
    /// </summary>
    void unlockedPizzaProducts()
    {
        if (TheLevelManager.currentLevel > 5)
        {

            if (PlayerPrefs.GetInt("03_Chicken_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("03_Chicken_Level", 1);
            }


            if (PlayerPrefs.GetString("GameTutorial_Chick") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_Chick", "Active");
                StartCoroutine(PizzaGameTutorial04());
            }
        }
        if (TheLevelManager.currentLevel > 14)
        {

            if (PlayerPrefs.GetInt("04_PSausage_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("04_PSausage_Level", 1);
            }


            if (PlayerPrefs.GetString("GameTutorial_Sausage") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_Sausage", "Active");
                StartCoroutine(PizzaGameTutorial05());
            }
        }
        if (TheLevelManager.currentLevel > 38)
        {
            if (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0)
            {
                // Olives and mushrooms levels are written together with vegetables;
                // UpgradeLevelofthePizzaGame reads only 07_Veges_Level for every vegetable
                // topping.
                PlayerPrefs.SetInt("07_Veges_Level", 1);
                PlayerPrefs.SetInt("07_Olives_Level", 1);
                PlayerPrefs.SetInt("07_Mushrooms_Level", 1);
            }


            if (PlayerPrefs.GetString("GameTutorial_Veg") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_Veg", "Active");
                StartCoroutine(PizzaGameTutorial08());
            }
        }
        if (TheLevelManager.currentLevel > 21)
        {

            if (PlayerPrefs.GetInt("05_Prowns_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("05_Prowns_Level", 1);
            }


            if (PlayerPrefs.GetString("GameTutorial_Prown") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_Prown", "Active");
                StartCoroutine(PizzaGameTutorial06());
            }
        }
        if (TheLevelManager.currentLevel > 30)
        {
            if (PlayerPrefs.GetInt("06_Meat_Level", 0) == 0)
            {
                PlayerPrefs.SetInt("06_Meat_Level", 1);
            }

            if (PlayerPrefs.GetString("GameTutorial_Meat") != "Done")
            {
                PlayerPrefs.SetString("GameTutorial_Meat", "Active");
                StartCoroutine(PizzaGameTutorial07());
            }
        }
    }


    //--------------------------------------Mono Stuff---------------------------------------------//

    void Update()
    {

        // Spawns at most one customer per frame, and because CreateCustomer clears
        // canCreateNewCustomer, at most one per delay seconds.
        if (canCreateNewCustomer == true)
        {
            // monitorAvailableSeats returns -1 when any seat is free and 0 when none is. It also
            // rebuilds freeSeatIndex, so it must run before the index lookup below.
            int remainingSeats = monitorAvailableSeats();
            if (remainingSeats != 0)
            {
                // Random.Range with int arguments excludes the upper bound, so every entry of
                // freeSeatIndex can be chosen. For example, free seats {0, 2} give seat 0 or seat
                // 2.
                CreateCustomer(freeSeatIndex[UnityEngine.Random.Range(0, freeSeatIndex.Count)]);
                systemController.GetComponent<TheMainUISystem>().CountCustomers();
                return;
            }
        }
    }


    //-----------------------------------Tutorial Stuff------------------------------------//
    IEnumerator GameTutorial()
    {
        // Burger intro: shows the guide and the panel and waits four scaled seconds. It then
        // freezes time with Time.timeScale = 0 and highlights the bun; GameTutorial01 is the next
        // step and sets time back to 1.
        if (TheLevelManager.currentLevel == 1 && tutTemp == 0 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            // TutClick is a step value kept in PlayerPrefs. The burger steps write 1 at the start
            // of most transitions and values 2 to 7 as the sequence advances, with 7 written when
            // a burger tutorial finishes.
            PlayerPrefs.SetInt("TutClick", 1);
            tutTemp = 1;
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            tutPanel.SetActive(true);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("TutClick", 2);
            TutText.text = "Let's start with\n simple Burger.\n\n   Tap on BUN\n   to continue!";


            // From here on, every scaled-time wait and pulse animation stops advancing until a
            // later step sets timeScale back to 1.
            Time.timeScale = 0;
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;

            tutHighlighting[0].SetActive(true);
        }



    }

    /// <summary>
    /// Donut intro with the same shape as the burger one, but a half-second first wait. It writes
    /// Tut_Active and uses D_TutClick for its step values.
    /// </summary>
    IEnumerator DonutGameTutorial()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("DonutGameTutorial") != "Done")
        {

            PlayerPrefs.SetString("Tut_Active", "DisActive");
            PlayerPrefs.SetInt("D_TutClick", 1);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("D_TutClick", 2);
            TutText.text = " Now let's cook\n  Some Donuts.\n\n Tap on DONUT!";

            Time.timeScale = 0;
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;

            tutHighlighting[0].SetActive(true);
        }



    }

    /// <summary>
    /// Pizza intro: moves the guide to the sauce and uses P_TutClick. The three Tutu_Active keys
    /// are written as "DisActive" here and are not read in this class.
    /// </summary>
    IEnumerator PizzaGameTutorial()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("PizzaGameTutorial") != "Done")
        {

            PlayerPrefs.SetString("Tutu_Active", "DisActive");
            PlayerPrefs.SetString("Tutu_Active2", "DisActive");
            PlayerPrefs.SetString("Tutu_Active1", "DisActive");


            PlayerPrefs.SetInt("P_TutClick", 1);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("P_TutClick", 2);
            tutGuider.transform.position = new Vector3(-3.89f, -3.7f, 0f);
            TutText.text = " Let's start with\n  small first.\n\nAdd some Sauce!";

            Time.timeScale = 0;
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;

            tutHighlighting[0].SetActive(true);
        }



    }

    /// <summary>
    /// Second burger step: resumes time and shows a one-second message. It then freezes time again
    /// and highlights the patty.
    /// </summary>
    public IEnumerator GameTutorial01()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            Time.timeScale = 1;
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            TutText.text = "\n    Nice Start!";
            PlayerPrefs.SetInt("TutClick", 1);
            tutHighlighting[0].SetActive(false);
            // This wait runs in scaled time, which is why timeScale is set to 1 first; at
            // timeScale 0 the step would never continue.
            yield return new WaitForSeconds(1.0f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutGuider.SetActive(true);
            TutText.text = "Now cook Patty \n  for your first \n Juicy Burger.\n\nTAP on PATTY!";
            PlayerPrefs.SetInt("TutClick", 3);
            Time.timeScale = 0;
            tutHighlighting[1].SetActive(true);

        }

    }

    /// <summary>
    /// Resumes time while the patty cooks and shows highlight 2 with its child hidden;
    /// GameTutorial03 later reveals that child.
    /// </summary>
    public IEnumerator GameTutorial02()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            Time.timeScale = 1;
            tutHighlighting[1].SetActive(false);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // A zero-second wait still suspends the coroutine until the next frame before the
            // guide sprite is hidden again.
            yield return new WaitForSeconds(0f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            TutText.text = "\n  Let's wait till\n    it's sizzling...";
            PlayerPrefs.SetInt("TutClick", 1);
            tutHighlighting[2].SetActive(true);
            tutHighlighting[2].transform.GetChild(0).gameObject.SetActive(false);

        }

    }

    /// <summary>
    /// Freezes time, reveals the child of highlight 2 with the warning text, and sets TutClick to
    /// 4.
    /// </summary>
    public IEnumerator GameTutorial03()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            Time.timeScale = 0;
            yield return new WaitForSeconds(0f);

            tutHighlighting[2].transform.GetChild(0).gameObject.SetActive(true);
            TutText.text = " Your first Patty \n  is cooked. \n\n  Hurry up don't \n  let it burn!";
            PlayerPrefs.SetInt("TutClick", 4);
        }

    }

    /// <summary>
    /// Resumes time and highlights entry 3 for serving; TutClick becomes 5.
    /// </summary>
    public IEnumerator GameTutorial04()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            Time.timeScale = 1;
            tutHighlighting[2].SetActive(false);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            PlayerPrefs.SetInt("TutClick", 5);
            TutText.text = "Kudos!\n Your first Burger \n  is ready to \n  Serve & Earn!!!";
            tutHighlighting[3].SetActive(true);

        }

    }

    /// <summary>
    /// Hides the guide, waits 0.7 s and highlights entry 4. It also marks CokeTutorial as Done, so
    /// that key is set once the intro passes this step.
    /// </summary>
    public IEnumerator GameTutorial05()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            tutHighlighting[3].SetActive(false);
            tutGuider.SetActive(false);
            PlayerPrefs.SetInt("TutClick", 1);
            yield return new WaitForSeconds(0.7f);
            PlayerPrefs.SetInt("TutClick", 6);
            tutHighlighting[4].SetActive(true);
            PlayerPrefs.SetString("CokeTutorial", "Done");
        }

    }

    /// <summary>
    /// Final burger intro step: shows two timed messages with a brief panel blink between them,
    /// then closes the panel. Marking the intro Done stops every level-1 guard above from passing
    /// again.
    /// </summary>
    public IEnumerator GameTutorial06()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("GameTutorial") != "Done")
        {
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutHighlighting[4].SetActive(false);
            yield return new WaitForSeconds(2f);

            tutGuider.SetActive(true);
            TutText.text = "  One last tip!\n\n   DOUBLE TAP \n to throw item in\n  the Trash Bin.";
            yield return new WaitForSeconds(4f);
            // Hiding the panel for half a second separates the two messages visually.
            tutPanel.SetActive(false);

            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);

            TutText.text = " Now start your\n journey toward \nthe Master Chef.\n\n  Good Luck!!";
            yield return new WaitForSeconds(4f);
            tutPanel.SetActive(false);
            PlayerPrefs.SetString("GameTutorial", "Done");  //Must be used on last Tutorial Step
            PlayerPrefs.SetInt("TutClick", 7);

        }

    }

    /// <summary>
    /// Shown once ever, gated only by GameTutorial2. DestroyBurningPanel finishes it the same way
    /// without the three-second wait.
    /// </summary>
    public IEnumerator GameTutorial07()
    {
        if (PlayerPrefs.GetString("GameTutorial2") != "Done")
        {
            PlayerPrefs.SetInt("TutClick", 1);
            tutPanel.SetActive(true);
            tutGuider.SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            TutText.text = "Opps.. \n\n Tap the burning\n item to throw in\n the Trash Bin. ";
            yield return new WaitForSeconds(3f);

            PlayerPrefs.SetInt("TutClick", 7);
            PlayerPrefs.SetString("GameTutorial2", "Done");
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the panel only if it is active in the hierarchy; otherwise it does nothing.
    /// </summary>
    public void GameTutOff()
    {
        if (tutPanel.activeInHierarchy)
        {
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Ketchup popup, started from UpgradeLeveloftheBurgerGame, which runs only while its key reads
    /// Active. It waits 1.7 s, opens the panel and moves the guide, then highlights entry 5 and
    /// reveals that entry's child with a pop sound. It marks the key Done and closes three seconds
    /// later. GameTutorial09 to 11 repeat this pattern with other text and highlight indexes 6, 7
    /// and 8.
    /// </summary>
    public IEnumerator GameTutorial08()
    {
        if (PlayerPrefs.GetString("GameTutorial_K") == "Active")
        {
            yield return new WaitForSeconds(1.7f);
            PlayerPrefs.SetInt("TutClick", 1);
            tutPanel.SetActive(true);
            tutGuider.transform.position = new Vector3(3.15f, 0.68f, 0f);
            TutText.text = "Some Customers\n prefer Ketchup \n on the HotDog! ";
            yield return new WaitForSeconds(1f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[5].SetActive(true);
            yield return new WaitForSeconds(2f);

            // The guide object is deactivated here and its renderer is re-enabled at the end, so
            // the next step that activates the guide shows its sprite.
            tutGuider.SetActive(false);
            tutHighlighting[5].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            // Marked Done before the last wait, so leaving the scene during those three seconds
            // still counts the popup as seen.
            PlayerPrefs.SetString("GameTutorial_K", "Done");
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("TutClick", 7);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Tomato popup, started at tomato level 1; same timing as GameTutorial08, using highlight 6.
    /// </summary>
    public IEnumerator GameTutorial09()
    {
        if (PlayerPrefs.GetString("GameTutorial_T") == "Active")
        {
            yield return new WaitForSeconds(1.7f);
            PlayerPrefs.SetInt("TutClick", 1);
            tutPanel.SetActive(true);
            tutGuider.transform.position = new Vector3(3.15f, 0.68f, 0f);
            TutText.text = "Some Customers\n prefer Tomato \n in the Burger! ";
            yield return new WaitForSeconds(1f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[6].SetActive(true);
            yield return new WaitForSeconds(2f);

            tutGuider.SetActive(false);
            tutHighlighting[6].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("GameTutorial_T", "Done");
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("TutClick", 7);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Cheese popup, started at cheese level 1, using highlight 7.
    /// </summary>
    public IEnumerator GameTutorial10()
    {
        if (PlayerPrefs.GetString("GameTutorial_C") == "Active")
        {
            yield return new WaitForSeconds(1.7f);
            PlayerPrefs.SetInt("TutClick", 1);
            tutPanel.SetActive(true);
            tutGuider.transform.position = new Vector3(3.15f, 0.68f, 0f);
            TutText.text = "Some Customers\n prefer Cheese \n in the Burger! ";
            yield return new WaitForSeconds(1f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[7].SetActive(true);
            yield return new WaitForSeconds(2f);

            tutGuider.SetActive(false);
            tutHighlighting[7].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("GameTutorial_C", "Done");
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("TutClick", 7);
            // Unlike 08 and 09, this step also hides its highlight and leaves the guide's renderer
            // disabled.
            tutPanel.SetActive(false);
            tutHighlighting[7].SetActive(false);
        }
    }

    /// <summary>
    /// Hotdog popup, started by unlockedProducts past player level 3, using highlight 8.
    /// </summary>
    public IEnumerator GameTutorial11()
    {
        if (PlayerPrefs.GetString("GameTutorial_HD") == "Active")
        {
            yield return new WaitForSeconds(1.7f);
            PlayerPrefs.SetInt("TutClick", 1);
            tutPanel.SetActive(true);
            tutGuider.transform.position = new Vector3(3.15f, 0.68f, 0f);
            TutText.text = "HotDog is\n added in your \n Menu! ";
            yield return new WaitForSeconds(1f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[8].SetActive(true);
            yield return new WaitForSeconds(2f);

            tutGuider.SetActive(false);
            tutHighlighting[8].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("GameTutorial_HD", "Done");
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetInt("TutClick", 7);
            tutPanel.SetActive(false);
            tutHighlighting[8].SetActive(false);

        }
    }


    //------------------------------Donut Game Tutorial-------------------------//

    public void DonutGameTutorial01()
    {
        // A plain method rather than a coroutine: it resumes time and moves the highlight from
        // entry 0 to entry 1, with that entry's child hidden. DonutGameTutorial02 and 03 continue
        // by freezing time to show that child, then resuming and highlighting entry 2.
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("DonutGameTutorial") != "Done")
        {
            Time.timeScale = 1;

            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            TutText.text = "\n   GREAT!";
            tutHighlighting[0].SetActive(false);
            tutHighlighting[1].SetActive(true);
            tutHighlighting[1].transform.GetChild(0).gameObject.SetActive(false);
            tutGuider.SetActive(false);
        }
    }

    /// <summary>
    /// Freezes time and reveals the child of highlight 1.
    /// </summary>
    public void DonutGameTutorial02()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("DonutGameTutorial") != "Done")
        {
            Time.timeScale = 0;
            tutHighlighting[1].transform.GetChild(0).gameObject.SetActive(true);
            tutGuider.SetActive(false);
        }
    }

    /// <summary>
    /// Resumes time and moves the highlight from entry 1 to entry 2.
    /// </summary>
    public void DonutGameTutorial03()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("DonutGameTutorial") != "Done")
        {
            Time.timeScale = 1;
            tutHighlighting[1].SetActive(false);
            tutHighlighting[2].SetActive(true);
            tutGuider.SetActive(false);
        }
    }

    /// <summary>
    /// Closing donut intro step: marks DonutGameTutorial Done, so every level-1 donut guard fails
    /// from then on, and hides the guide after two seconds.
    /// </summary>
    public IEnumerator DonutGameTutorial04()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("DonutGameTutorial") != "Done")
        {
            tutHighlighting[2].SetActive(false);
            yield return new WaitForSeconds(1f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutGuider.SetActive(true);
            TutText.text = "\n   KUDOS! \n\n Now hunt for\n     Glory!!";
            PlayerPrefs.SetString("DonutGameTutorial", "Done");
            yield return new WaitForSeconds(2f);
            tutHighlighting[2].SetActive(false);
            tutGuider.SetActive(false);
        }
    }

    /// <summary>
    /// Chocolate popup, started by UpgradeLeveloftheDonutGame when 08_ChocoBowl_Level is 1. All
    /// donut popups share this timing: 0.3 s, then the message for 2 s, then the highlight for 2 s,
    /// then the child is revealed with a pop sound and the key marked Done, then the panel closes
    /// after 2.3 s. D_TutClick is 1 during the popup and 2 afterwards.
    /// </summary>
    public IEnumerator DonutGameTutorial05()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_C") == "Active")
        {
            PlayerPrefs.SetInt("D_TutClick", 1);
            yield return new WaitForSeconds(0.3f);
            tutPanel.SetActive(true);
            TutText.text = "Chocolate Donut!\n\n        Yummy.... ";
            yield return new WaitForSeconds(2f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[4].SetActive(true);
            tutGuider.SetActive(false);
            yield return new WaitForSeconds(2f);
            tutHighlighting[4].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("DonutGameTutorial_C", "Done");
            PlayerPrefs.SetInt("D_TutClick", 2);
            yield return new WaitForSeconds(2.3f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Popup for 09_ChocoSprink_Level, with the same timing, using highlight 5.
    /// </summary>
    public IEnumerator DonutGameTutorial06()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_CC") == "Active")
        {
            PlayerPrefs.SetInt("D_TutClick", 1);
            yield return new WaitForSeconds(0.3f);
            tutPanel.SetActive(true);
            TutText.text = "Some Customers\n prefer Coconut \n in their Donut! ";
            yield return new WaitForSeconds(2f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[5].SetActive(true);
            tutGuider.SetActive(false);
            yield return new WaitForSeconds(2f);
            tutHighlighting[5].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("DonutGameTutorial_CC", "Done");
            PlayerPrefs.SetInt("D_TutClick", 2);
            yield return new WaitForSeconds(2.3f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Popup for 01_StrawBowl_Level, using highlight 6.
    /// </summary>
    public IEnumerator DonutGameTutorial07()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_S") == "Active")
        {
            PlayerPrefs.SetInt("D_TutClick", 1);
            yield return new WaitForSeconds(0.3f);
            tutPanel.SetActive(true);
            TutText.text = "Some Customers\n  prefer \n Strawberry \n Flavour! ";
            yield return new WaitForSeconds(2f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[6].SetActive(true);
            tutGuider.SetActive(false);
            yield return new WaitForSeconds(2f);
            tutHighlighting[6].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("DonutGameTutorial_S", "Done");
            PlayerPrefs.SetInt("D_TutClick", 2);
            yield return new WaitForSeconds(2.3f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Popup for 02_StrawSprink_Level, using highlight 7.
    /// </summary>
    public IEnumerator DonutGameTutorial08()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_SR") == "Active")
        {
            PlayerPrefs.SetInt("D_TutClick", 1);
            yield return new WaitForSeconds(0.3f);
            tutPanel.SetActive(true);
            TutText.text = "Some Customers\n  prefer \n Strawberry with \n Rainbow\n Sprinkles! ";
            yield return new WaitForSeconds(2f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutHighlighting[7].SetActive(true);
            tutGuider.SetActive(false);
            yield return new WaitForSeconds(2f);
            tutHighlighting[7].transform.GetChild(0).gameObject.SetActive(true);
            gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
            PlayerPrefs.SetString("DonutGameTutorial_SR", "Done");
            PlayerPrefs.SetInt("D_TutClick", 2);
            yield return new WaitForSeconds(2.3f);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Shake popup: highlights entry 8 and marks its key Done but leaves the panel open.
    /// DonutGameTutorial10 to 13 continue the shake steps, each gated by its own key, and this
    /// class never sets those keys to Active.
    /// </summary>
    public IEnumerator DonutGameTutorial09()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_Shake") == "Active")
        {
            PlayerPrefs.SetInt("D_TutClick", 1);
            yield return new WaitForSeconds(0.3f);
            tutPanel.SetActive(true);
            TutText.text = "Now serve your\n customers with\n Shakes too!  ";
            yield return new WaitForSeconds(2.3f);
            PlayerPrefs.SetInt("D_TutClick", 2);

            tutHighlighting[8].SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            tutGuider.SetActive(false);
            // Re-enabling the renderer after deactivating the guide leaves the sprite on for the
            // next step that activates the guide.
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            PlayerPrefs.SetString("DonutGameTutorial_Shake", "Done");
        }
    }

    /// <summary>
    /// Each shake step runs only while its own key reads Active and sets that key to Done at the
    /// end.
    /// </summary>
    public IEnumerator DonutGameTutorial10()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_Shaking") == "Active")
        {
            tutPanel.SetActive(true);
            tutGuider.SetActive(true);
            tutHighlighting[8].SetActive(false);
            TutText.text = " Nice!!\n  Now wait for\n  Shake to mix.  ";
            yield return new WaitForSeconds(3f);
            tutHighlighting[8].SetActive(false);
            tutGuider.SetActive(false);
            PlayerPrefs.SetString("DonutGameTutorial_Shaking", "Done");
        }
    }

    /// <summary>
    /// Highlights entry 9 for the fruit step.
    /// </summary>
    public IEnumerator DonutGameTutorial11()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_ShakeFruit") == "Active")
        {

            yield return new WaitForSeconds(0.4f);
            tutPanel.SetActive(true);
            tutGuider.SetActive(true);
            tutHighlighting[9].SetActive(true);
            TutText.text = " Now add\n  some fruit\n  ingredients.  ";
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(3f);
            tutGuider.SetActive(false);
            PlayerPrefs.SetString("DonutGameTutorial_ShakeFruit", "Done");
        }
    }

    /// <summary>
    /// Clears highlight 9 and shows entry 10 for the wafer step.
    /// </summary>
    public IEnumerator DonutGameTutorial12()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_ShakeWaffer") == "Active")
        {
            tutHighlighting[9].SetActive(false);
            yield return new WaitForSeconds(0.4f);
            tutPanel.SetActive(true);
            tutGuider.SetActive(true);
            tutHighlighting[10].SetActive(true);
            TutText.text = " Now add\n  some waffers\n  ingredients.  ";
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(3f);
            tutGuider.SetActive(false);
            PlayerPrefs.SetString("DonutGameTutorial_ShakeWaffer", "Done");
        }
    }

    /// <summary>
    /// Clears highlight 10 and closes the panel after four seconds.
    /// </summary>
    public IEnumerator DonutGameTutorial13()
    {
        if (PlayerPrefs.GetString("DonutGameTutorial_ShakeDone") == "Active")
        {
            tutHighlighting[10].SetActive(false);
            yield return new WaitForSeconds(0.4f);
            tutPanel.SetActive(true);
            tutGuider.SetActive(true);
            TutText.text = " Great!!\n Now your Shake\n is ready to serve.  ";
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(4f);
            PlayerPrefs.SetString("DonutGameTutorial_ShakeDone", "Done");
            tutPanel.SetActive(false);

        }
    }

    /// <summary>
    /// Shows a message for one scaled second, then freezes time and highlights the cheese;
    /// P_TutClick goes from 1 to 2.
    /// </summary>
    public IEnumerator PizzaGameTutorial01()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("PizzaGameTutorial") != "Done")
        {
            Time.timeScale = 1;
            PlayerPrefs.SetInt("P_TutClick", 1);
            TutText.text = "\n   GREAT!";
            yield return new WaitForSeconds(1f);
            Time.timeScale = 0;
            tutHighlighting[0].SetActive(false);
            TutText.text = "  GREAT!\n \n Now add some \n Cheese in it!";
            tutHighlighting[1].SetActive(true);
            PlayerPrefs.SetInt("P_TutClick", 2);
        }
    }

    /// <summary>
    /// Resumes time and, after one second, points the guide at the pan and highlights it. The last
    /// write goes to P_TutClicki, a key separate from P_TutClick.
    /// </summary>
    public IEnumerator PizzaGameTutorial02()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("PizzaGameTutorial") != "Done")
        {
            Time.timeScale = 1;
            PlayerPrefs.SetInt("P_TutClick", 1);
            TutText.text = "      That's it! \n Now your basic \n Pizza is ready  \n to Bake!";
            tutHighlighting[1].SetActive(false);
            yield return new WaitForSeconds(1f);
            tutGuider.transform.position = new Vector3(6f, -0.8f, 0f);
            TutText.text = "TAP Pizza Pan \n to bake the \n Pizza in the  \n Oven.";
            tutHighlighting[2].SetActive(true);
            PlayerPrefs.SetInt("P_TutClicki", 2);
        }
    }

    /// <summary>
    /// Last pizza intro step: marks PizzaGameTutorial Done partway through. After the panel closes
    /// it waits 3.8 s and shows the soft drink tip for 2.2 s. Time is running during this step, so
    /// these waits pass while play continues.
    /// </summary>
    public IEnumerator PizzaGameTutorial03()
    {
        if (TheLevelManager.currentLevel == 1 && PlayerPrefs.GetString("PizzaGameTutorial") != "Done")
        {
            PlayerPrefs.SetInt("P_TutClick", 1);
            tutGuider.transform.position = new Vector3(0.6f, 0.4f, 0f);
            TutText.text = "  BINGOO!!!\n\n Now just wait \n for pizza to \n cook.!";
            tutHighlighting[2].SetActive(false);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2.75f);
            tutGuider.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            tutGuider.SetActive(true);
            PlayerPrefs.SetString("PizzaGameTutorial", "Done");  //Must be used on last Tutorial Step
            TutText.text = "Just TAP Oven \n to serve your \n first Pizza\n before it burn!!";
            yield return new WaitForSeconds(2f);
            tutPanel.SetActive(false);
            PlayerPrefs.SetInt("P_TutClick", 2);

            yield return new WaitForSeconds(3.8f);
            tutHighlighting[2].SetActive(false);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            tutPanel.SetActive(true);
            TutText.text = "    YUMMY!!!\n You can also \n serve Soft Drink\n on customers\n demand!";
            tutHighlighting[3].SetActive(true);
            yield return new WaitForSeconds(2.2f);
            tutPanel.SetActive(false);
            tutHighlighting[3].SetActive(false);
        }
    }

    /// <summary>
    /// Chicken popup: runs only on player level 6 while its key is Active. After three seconds the
    /// key becomes Done and the highlight and panel close.
    /// </summary>
    public IEnumerator PizzaGameTutorial04()
    {
        if (TheLevelManager.currentLevel == 6 && PlayerPrefs.GetString("GameTutorial_Chick") == "Active")
        {
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            PlayerPrefs.SetInt("P_TutClick", 1);
            tutHighlighting[4].SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            TutText.text = "  Chicken Pizza \n    Unlocked! \n Sauce + Cheese \n   + Chicken = \n  Chicken Pizza!";
            tutGuider.transform.position = new Vector3(-1.29f, 0.1f, 0f);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetString("GameTutorial_Chick", "Done");
            tutHighlighting[4].SetActive(false);
            PlayerPrefs.SetInt("P_TutClick", 2);
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Sausage popup, runs only on player level 15, using highlight 5.
    /// </summary>
    public IEnumerator PizzaGameTutorial05()
    {
        if (TheLevelManager.currentLevel == 15 && PlayerPrefs.GetString("GameTutorial_Sausage") == "Active")
        {
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            PlayerPrefs.SetInt("P_TutClick", 1);
            tutHighlighting[5].SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            TutText.text = "  Sausage Pizza \n    Unlocked! \n Sauce + Cheese \n   + Sausage = \n  Sausage Pizza!";
            tutGuider.transform.position = new Vector3(-1.75f, 0.75f, 0f);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetString("GameTutorial_Sausage", "Done");
            tutHighlighting[5].SetActive(false);
            PlayerPrefs.SetInt("P_TutClick", 2);
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Prowns popup, runs only on player level 22, using highlight 6.
    /// </summary>
    public IEnumerator PizzaGameTutorial06()
    {
        if (TheLevelManager.currentLevel == 22 && PlayerPrefs.GetString("GameTutorial_Prown") == "Active")
        {
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            PlayerPrefs.SetInt("P_TutClick", 1);
            tutHighlighting[6].SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            TutText.text = "  Prown Pizza \n    Unlocked! \n Sauce + Cheese \n + Prown = \n  Prown Pizza!";
            tutGuider.transform.position = new Vector3(0.42f, -0.59f, 0f);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetString("GameTutorial_Prown", "Done");
            tutHighlighting[6].SetActive(false);
            PlayerPrefs.SetInt("P_TutClick", 2);
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Meat popup, runs only on player level 31, using highlight 7.
    /// </summary>
    public IEnumerator PizzaGameTutorial07()
    {
        if (TheLevelManager.currentLevel == 31 && PlayerPrefs.GetString("GameTutorial_Meat") == "Active")
        {
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            PlayerPrefs.SetInt("P_TutClick", 1);
            tutHighlighting[7].SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            TutText.text = "  Meat Pizza \n    Unlocked! \n Sauce + Cheese \n + Meat = \n  Meat Pizza!";
            tutGuider.transform.position = new Vector3(-1.37f, -0.28f, 0f);
            yield return new WaitForSeconds(3f);
            PlayerPrefs.SetString("GameTutorial_Meat", "Done");
            tutHighlighting[7].SetActive(false);
            PlayerPrefs.SetInt("P_TutClick", 2);
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Vegetables popup, runs only on player level 39, using highlight 8; it stays open half a
    /// second longer than the others.
    /// </summary>
    public IEnumerator PizzaGameTutorial08()
    {
        if (TheLevelManager.currentLevel == 39 && PlayerPrefs.GetString("GameTutorial_Veg") == "Active")
        {
            yield return new WaitForSeconds(0.5f);
            tutPanel.SetActive(true);
            PlayerPrefs.SetInt("P_TutClick", 1);
            tutHighlighting[8].SetActive(true);
            tutGuider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            TutText.text = " Vegetables \n    Unlocked! \n Now you can \n also add some \n veges topping!";
            tutGuider.transform.position = new Vector3(3.28f, -2.76f, 0f);
            yield return new WaitForSeconds(3.5f);
            PlayerPrefs.SetString("GameTutorial_Veg", "Done");
            tutHighlighting[8].SetActive(false);
            PlayerPrefs.SetInt("P_TutClick", 2);
            tutPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Ends the burning-item tip at once with the same final writes as GameTutorial07, so that tip
    /// never shows again.
    /// </summary>
    public void DestroyBurningPanel()
    {
        PlayerPrefs.SetInt("TutClick", 7);
        PlayerPrefs.SetString("GameTutorial2", "Done");
        tutPanel.SetActive(false);
    }

    //-----------------------------------public Methods-----------------------------------//

    void CreateCustomer(int seatPos)
    {
        // Draws prefab indexes until CheckSameLookingCustomer accepts one; with fewer than four
        // prefabs, the first draw is accepted.
        int i = UnityEngine.Random.Range(0, customers.Length);

        while (CheckSameLookingCustomer(i) == false)
        {
            i = UnityEngine.Random.Range(0, customers.Length);

        }

        // Creation stays off until reactiveCustomerCreation turns it back on after delay seconds.
        canCreateNewCustomer = false;          // Disabled the New
        StartCoroutine(this.reactiveCustomerCreation());
        GameObject customer = customers[i];
        Vector3 dest = seatPositions[seatPos];
        // The seat is claimed before the customer arrives, so the next spawn cannot pick it.
        availableSeatForCustomers[seatPos] = false;
        int startingXPos = -11;
        // Spawns at x = -11 with no rotation; the customer receives its seat index and destination
        // right after.
        GameObject selectedCustomer = Instantiate(customer, new Vector3(startingXPos, 0.4f, 0.35f), Quaternion.Euler(new Vector3(0, 0, 0)));
        currentCustomers.Add(selectedCustomer);
        selectedCustomer.GetComponent<TheCustomerController>().mySeat = seatPos;
        selectedCustomer.GetComponent<TheCustomerController>().destination = dest;

    }

    /// <summary>
    /// Accepts an index when no customer in currentCustomers has a customerName equal to the
    /// prefab's name; any match returns false. An empty currentCustomers list returns true. With
    /// fewer than four prefabs it logs "Possible Duplicate" and returns true without checking.
    /// </summary>
    private bool CheckSameLookingCustomer(int index)
    {
        bool allow = true;

        if (customers.Length < 4)
        {
            print("Possible Duplicate");
            return true;
        }
        else
        {
            for (int j = 0; j < currentCustomers.Count; j++)
            {
                if (currentCustomers[j].GetComponent<TheCustomerController>().customerName == customers[index].name)
                {
                    if (lowest != null)
                    {
                        if (lowest.GetComponent<TheCustomerController>().customerName == customers[index].name)
                        {
                            allow = false;
                            return false;
                        }
                    }
                    allow = false;
                    return false;
                }
                allow = true;
            }
            return (allow);
        }

    }

    /// <summary>
    /// Turns customer creation back on after delay scaled seconds; with delay 0 it still waits one
    /// frame.
    /// </summary>
    private IEnumerator reactiveCustomerCreation()
    {
        yield return new WaitForSeconds(delay);
        canCreateNewCustomer = true;
        yield break;
    }

    /// <summary>
    /// Rebuilds freeSeatIndex from scratch and returns -1 if it holds any seat, or 0 if every seat
    /// is taken. The return value is a flag, not a count.
    /// </summary>
    private int monitorAvailableSeats()
    {
        freeSeatIndex = new List<int>();
        for (int i = 0; i < availableSeatForCustomers.Length; i++)
        {
            if (availableSeatForCustomers[i] == true)
            {
                freeSeatIndex.Add(i);
            }
        }
        if (freeSeatIndex.Count > 0)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Points lowest at the seated, unserved customer in requiredCustomer with the smallest
    /// currentcustomerWaitingTime below 100. For example, times 40, 25 and 60 make the 25 one
    /// lowest. With a single entry, that entry is chosen whatever its time. If no entry qualifies,
    /// lowest keeps its previous value.
    /// </summary>
    public void customerBasedOnWaitingTime()
    {
        foreach (GameObject o in requiredCustomer)
        {
            if (o.GetComponent<TheCustomerController>().isOnSeat == true && o.GetComponent<TheCustomerController>().isCustomerGetProduct == false)
            {
                if (requiredCustomer.Count <= 1)
                {
                    lowest = o;
                }
                else if (o.GetComponent<TheCustomerController>().currentcustomerWaitingTime < min)
                {
                    min = o.GetComponent<TheCustomerController>().currentcustomerWaitingTime;
                    lowest = o;
                    // Once a time of 0 or less is picked, min goes back to 100, so any later
                    // qualifying customer with a time under 100 replaces it. For example, times 0
                    // then 50 leave the 50 one as lowest.
                    if (min <= 0)
                    {
                        min = 100f;
                    }
                }
            }
        }
        // Reset so the next call starts from 100 again.
        min = 100f;
    }

    /// <summary>
    /// Pulses _obj's x and z scale up by 10% and back, leaving y unchanged. t grows by 5 per scaled
    /// second, so each half lasts about 0.2 s and freezes while timeScale is 0. For example, a
    /// scale of (2, 1, 2) peaks at (2.2, 1, 2.2).
    /// </summary>
    public IEnumerator animateProduct(GameObject _obj)
    {
        // A call made during a running pulse returns at once, so repeated taps do not stack the
        // growth.
        if (isProductPulsing == false)
        {
            isProductPulsing = true;
            Vector3 startingScale = _obj.transform.localScale;

            Vector3 destinationScale = startingScale * 1.1f;
            float t = 0.0f;

            while (t <= 1.0)
            {
                t += Time.deltaTime * 5.0f;

                _obj.transform.localScale = new Vector3(Mathf.SmoothStep(startingScale.x, destinationScale.x, t),
                    _obj.transform.localScale.y, Mathf.SmoothStep(startingScale.z, destinationScale.z, t));
                yield return 0;

            }

            float f = 0.0f;

            // Mathf.SmoothStep clamps t to 1, so the first loop ends exactly on destinationScale
            // and this check passes for positive scales.
            if (_obj.transform.localScale.x >= destinationScale.x)
            {
                while (f <= 1.0)
                {
                    f += Time.deltaTime * 5.0f;

                    _obj.transform.localScale = new Vector3(Mathf.SmoothStep(destinationScale.x, startingScale.x, f),
                        _obj.transform.localScale.y, Mathf.SmoothStep(destinationScale.z, startingScale.z, f));
                    yield return 0;

                }
            }
            // Restores the exact starting scale before releasing the lock.
            _obj.transform.localScale = startingScale;
            isProductPulsing = false;
        }
    }

    /// <summary>
    /// Same pulse as animateProduct but on x and y, leaving z. It ends on the starting scale
    /// through SmoothStep's clamp rather than an explicit reset.
    /// </summary>
    public IEnumerator animateIngredient(GameObject _obj)
    {
        if (isIngredientPulsing == false)
        {
            isIngredientPulsing = true;
            Vector3 startingScale = _obj.transform.localScale;

            Vector3 destinationScale = startingScale * 1.1f;
            float t = 0.0f;

            while (t <= 1.0)
            {
                t += Time.deltaTime * 5.0f;

                _obj.transform.localScale = new Vector3(Mathf.SmoothStep(startingScale.x, destinationScale.x, t), Mathf.SmoothStep(startingScale.y, destinationScale.y, t),
                     _obj.transform.localScale.z);
                yield return 0;

            }

            float f = 0.0f;

            if (_obj.transform.localScale.x >= destinationScale.x)
            {
                while (f <= 1.0)
                {
                    f += Time.deltaTime * 5.0f;

                    _obj.transform.localScale = new Vector3(Mathf.SmoothStep(destinationScale.x, startingScale.x, f), Mathf.SmoothStep(destinationScale.y, startingScale.y, f),
                        _obj.transform.localScale.z);
                    yield return 0;

                }
            }

            isIngredientPulsing = false;
        }
    }

    public IEnumerator animatePan(GameObject _obj)
    {
        // isPanPulsing is static, so only one pan pulse can run at a time across all instances of
        // this controller.
        if (isPanPulsing == false)
        {
            isPanPulsing = true;
            Vector3 startingScale = _obj.transform.localScale;

            // Same x and y pulse as animateIngredient: 10% growth and back, about 0.2 s each way.
            Vector3 destinationScale = startingScale * 1.1f;
            float t = 0.0f;

            while (t <= 1.0)
            {
                t += Time.deltaTime * 5.0f;

                _obj.transform.localScale = new Vector3(Mathf.SmoothStep(startingScale.x, destinationScale.x, t),
                    Mathf.SmoothStep(startingScale.y, destinationScale.y, t), _obj.transform.localScale.z);
                yield return 0;

            }

            float f = 0.0f;

            if (_obj.transform.localScale.x >= destinationScale.x)
            {
                while (f <= 1.0)
                {
                    f += Time.deltaTime * 5.0f;

                    _obj.transform.localScale = new Vector3(Mathf.SmoothStep(destinationScale.x, startingScale.x, f),
                        Mathf.SmoothStep(destinationScale.y, startingScale.y, f), _obj.transform.localScale.z);
                    yield return 0;

                }
            }

            isPanPulsing = false;

        }
    }

    /// <summary>
    /// Tints _obj grey (0.7) for about 1/7 s, then white for about 1/7 s; the colour is set
    /// outright on every frame of each loop, not blended. Reading Renderer.material gives the
    /// renderer its own material instance, so other objects that share the material are not tinted.
    /// </summary>
    public IEnumerator animateIngredientColor(GameObject _obj)
    {

        float t = 0.0f;

        while (t <= 1.0)
        {
            t += Time.deltaTime * 7.0f;

            _obj.GetComponent<Renderer>().material.color = new Color(0.7f, 0.7f, 0.7f, 1);
            yield return 0;

        }

        float f = 0.0f;

        while (f <= 1.0)
        {
            f += Time.deltaTime * 7.0f;

            _obj.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
            yield return 0;

        }

        _obj.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);

    }

    /// <summary>
    /// Spends one lollipop to refill every current customer's waiting bar. This happens only when
    /// at least one customer is seated and TotalLolipop is 1 or more. With no current customers it
    /// returns before changing anything.
    /// </summary>
    public void LoliPop()
    {
        if (currentCustomers.Count >= 1)
        {
            isCustomerOnSeat = false;

            foreach (GameObject i in currentCustomers)
            {
                if (i.GetComponent<TheCustomerController>().isOnSeat == true)
                {
                    isCustomerOnSeat = true;
                }
            }
        }

        else
        {
            return;
        }

        if (PlayerPrefs.GetInt("TotalLolipop") >= 1 && isCustomerOnSeat == true)
        {
            PlayerPrefs.SetInt("TotalLolipop", PlayerPrefs.GetInt("TotalLolipop") - 1);
            gameSoundController.GetComponent<GameSoundController>().LolliBoostSound();
            loliParticles.Play();
            // Reads the count label from the currently selected UI object, at child 0 of its child
            // 0, so this must be called while a button with that layout is selected. The label
            // shows the count after the decrement.
            EventSystem.current.currentSelectedGameObject.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("TotalLolipop").ToString();
            // The refill goes to every customer in currentCustomers, seated or not.
            foreach (GameObject j in currentCustomers)
            {
                j.GetComponent<TheCustomerController>().FullWatingBar();
            }
        }
    }
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Drives one juicer or ingredient button; several share this script and tell themselves apart by
/// object name and tag.
/// </summary>
public class JuicerMachineController : MonoBehaviour 
{

    //All Juice Glass
    public GameObject[] allJuiceGlass;

    //Machine Upgrade
    public Sprite[] MachineUpgradeSprites;
    public Sprite[] GlassSpites;

    //All Fruits/Wafer That Storing Condition
    public GameObject[] ShakeFromThisJuicer;

    //Name Of Juice
    public string ingredientName;

    //Time To Shake
    private float juicerTimer = 7f;
    private float shakeTimer = 7f;

    //Prepared Product
    GameObject readyShake;

    //Juice Glass
    GameObject currentGlass;

    //Game Controller
    GameObject gameController;

    //Sound
    GameObject gameSoundController;

    //Process Bar
    public GameObject juicerProcessBar;
    public float _shakeTiming;

    //Current Price Of A Juice
    int _coinValue;

    //Raycast
    RaycastHit hitInfo;
    Ray ray;

    //Is The Machine Shaking
    bool isShaking = false;

    void Awake()
    {
        //Get The Game Controller
        gameController = GameObject.FindWithTag("GameController");

        gameSoundController = GameObject.FindWithTag("GameSound");
    }

	void Start () 
    {
        //Get All Juice Glass
        allJuiceGlass = GameObject.FindGameObjectsWithTag("Juice");

        //Get Current Juice Glass
        currentGlass = GameObject.FindWithTag("Juice");

        // Start runs after every Awake, so the glasses found above exist before their sprites are
        // swapped here.
        CheckMachineUpgrade();

        // The glass upgrade writes the shake time in TheGameController's Awake.
        shakeTimer = PlayerPrefs.GetFloat("ShakeTime", juicerTimer);

    }
	
	void Update ()
    {
        //Check If Player Click
        managePlayerTouch();

        //Check Process Bar
        ShakeTimerBar();

    }

    //Check Machine Upgrade Level//

    public void CheckMachineUpgrade()
    {
        //If Level 1
        if (PlayerPrefs.GetInt("04_JuicerMachine_Level") == 1)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = MachineUpgradeSprites[0];
            
            readyShake = ShakeFromThisJuicer[0];

            // This writes the sprite onto the prefab asset itself, so every later copy starts with
            // that stage.
            readyShake.GetComponent<SpriteRenderer>().sprite = ShakeFromThisJuicer[0].GetComponent<TheProductController>().donutProductStages[0];

            for (int i = 0; i < allJuiceGlass.Length; i++)
            {
                allJuiceGlass[i].GetComponent<SpriteRenderer>().sprite = GlassSpites[0];
            }
        }
        //Level 2
        else if (PlayerPrefs.GetInt("04_JuicerMachine_Level") == 2)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = MachineUpgradeSprites[1];

            readyShake = ShakeFromThisJuicer[1];

            readyShake.GetComponent<SpriteRenderer>().sprite = ShakeFromThisJuicer[1].GetComponent<TheProductController>().donutProductStages[0];

            for (int i = 0; i < allJuiceGlass.Length; i++)
            {
                allJuiceGlass[i].GetComponent<SpriteRenderer>().sprite = GlassSpites[1];
            }
        }
        //Level 3
        else if (PlayerPrefs.GetInt("04_JuicerMachine_Level") == 3)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = MachineUpgradeSprites[2];
            
            readyShake = ShakeFromThisJuicer[2];

            readyShake.GetComponent<SpriteRenderer>().sprite = ShakeFromThisJuicer[2].GetComponent<TheProductController>().donutProductStages[0];

            for (int i = 0; i < allJuiceGlass.Length; i++)
            {
                allJuiceGlass[i].GetComponent<SpriteRenderer>().sprite = GlassSpites[2];
            }
        }
    }

    public void managePlayerTouch()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //Get Ray
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        }
        else
        {
            return;
        }

        //Get Position
        if (Physics.Raycast(ray, out hitInfo) && !TheMainUISystem.isPause)
        {
            //Get Object
            GameObject selectedObject = hitInfo.transform.gameObject;

            //If It Is Juicer
            if (selectedObject.tag == "Juicer"&& selectedObject.name == gameObject.name)
            {
                //Wait For Tutorial
                if (PlayerPrefs.GetString("DonutGameTutorial_Shaking") != "Done"
                    && PlayerPrefs.GetInt("D_TutClick") != 2)
                {
                    return;
                }

                //Get The Cost Of Product
                _coinValue = PlayerPrefs.GetInt(readyShake.name + "(Clone)" + "_Coin");

                //Free Slot Checker
                ShakeStatus();
            }
            //If "Ingredient_Fruit" Is Clicked
            else if (selectedObject.tag == "Ingredient_Fruit" && selectedObject.name == gameObject.name)
            {
                //Wait For Tutorial
                if (PlayerPrefs.GetString("DonutGameTutorial_ShakeFruit") != "Done" &&
                    PlayerPrefs.GetInt("D_TutClick") != 2)
                {
                    return;
                }

                //Get The Cost Of Product
                _coinValue = PlayerPrefs.GetInt(readyShake.name + "(Clone)" + "_Coin");

                // Fruit can only be added to a full shake that has neither fruit nor wafer.
                FruitShake();
            }
            //If "Ingredient_Wafer" Is Clicked
            else if (selectedObject.tag == "Ingredient_Wafer" && selectedObject.name == gameObject.name)
            {
                //Get The Cost Of Product
                _coinValue = PlayerPrefs.GetInt(readyShake.name + "(Clone)" + "_Coin");

                //Add Wafer On Shake
                WaferShake();
            }
        }
    }

    //Process Bar
    void ShakeTimerBar()
    {
        //If Available
        if (juicerProcessBar != null)
        {
            //If It Has Value
            if (((_shakeTiming / 1.26f) + 0.26f) > 0.26f)
            {
                //Make It Visible
                juicerProcessBar.GetComponent<MeshRenderer>().enabled = true;

                //Make Text Visible
                juicerProcessBar.gameObject.transform.GetChild(0).gameObject.SetActive(true);

                //Add Value 
                juicerProcessBar.GetComponent<Renderer>().material.SetFloat("_Cutoff", ((_shakeTiming / 1.26f) + 0.23f));
            }

            // The bar hides at about 1.05, when _shakeTiming reaches roughly 1.0, matching the end
            // of the shake.
            if (((_shakeTiming / 1.26f) + 0.26f) >= 1.05f)
            {
                //Make Text Invisible
                juicerProcessBar.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                juicerProcessBar.GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

    //Make Shake
    public IEnumerator ShakeMaker()
    {

        //Initial Sound
        if (shakeTimer == 7f)
        {
            // The clip matches the shake time of the glass level: 7, 5 or 3 seconds.
            gameSoundController.GetComponent<GameSoundController>().Jucier7secSound();
        }
        else if (shakeTimer == 5f)
        {
            gameSoundController.GetComponent<GameSoundController>().Jucier5secSound();
        }
        else if (shakeTimer == 3f)
        {
            gameSoundController.GetComponent<GameSoundController>().Jucier3secSound();
        }


        if (PlayerPrefs.GetString("DonutGameTutorial_Shaking") != "Done")
        {
            PlayerPrefs.SetString("DonutGameTutorial_Shaking", "Active");
            StartCoroutine(gameController.GetComponent<TheGameController>()
                                     .DonutGameTutorial10());
        }

        //Enable/Disable Animator
        gameObject.GetComponent<Animator>().enabled = true;

        //Start Timer For Shaking
        _shakeTiming = 0f;
        while (_shakeTiming < 1f)
        {
            // Example: with shakeTimer 7, each frame adds deltaTime/7, so the loop ends after
            // about 7 seconds.
            _shakeTiming += Time.deltaTime * (1.0f / shakeTimer);

            // Yields one frame per pass so the loop runs across frames and Update keeps going.
            yield return 0;
        }

        //If Finish
        if (_shakeTiming >= 1f)
        {
            //Enable/Disable Animator
            gameObject.GetComponent<Animator>().enabled = false;

            //Turn Off
            isShaking = false;

            //Start Filling The Glass
            FillGlass();

            gameSoundController.GetComponent<GameSoundController>().ProductReadySound();

            if (PlayerPrefs.GetString("DonutGameTutorial_ShakeFruit") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_ShakeFruit", "Active");
                StartCoroutine(gameController.GetComponent<TheGameController>()
                                         .DonutGameTutorial11());
            }
        }
    }

    //Check Status [Free/Used]
    void ShakeStatus()
    {
        for (int i = 0; i < allJuiceGlass.Length; i++)
        {
            if (!allJuiceGlass[i].GetComponent<ShakeController>().isShakeFull)
            {
                //Timer
                if (!isShaking)
                {
                    // The isShaking guard keeps extra taps during a shake from starting a second
                    // coroutine.
                    StartCoroutine(ShakeMaker());
                    isShaking = true;
                }

                //Stop And Break
                currentGlass = allJuiceGlass[i];
                break;
            }
        }
    }

    //Fill Shake
    void FillGlass()
    {
        //Spawn Another
        for (int i = 0; i < allJuiceGlass.Length; i++)
        {
            // One shake fills the first empty glass only.
            if (!allJuiceGlass[i].GetComponent<ShakeController>().isShakeFull)
            {
                //-Spawn
                //Disabled Sprite Renderer
                allJuiceGlass[i].GetComponent<SpriteRenderer>().enabled = false;

                //Spawn
                GameObject shake = Instantiate(readyShake, allJuiceGlass[i].transform.position,
                                        Quaternion.Euler(0f, 0f, 0f));

                //Change Sprit (After-Shake)
                shake.GetComponent<SpriteRenderer>().sprite = readyShake.GetComponent<TheProductController>().donutProductStages[0];

                //This Product Parent
                shake.transform.parent = allJuiceGlass[i].transform;

                //Change Scale
                shake.transform.localScale = new Vector3(1f, 1f, 1f);

                //Disable Collider
                shake.GetComponent<BoxCollider>().enabled = false;




                //-Product
                //Save Product ID
                shake.GetComponent<TheProductController>().productID = 15;   //No Additional


                //-Shake
                //Switch
                allJuiceGlass[i].GetComponent<ShakeController>().ProductValue(_coinValue);
                // A glass marked full is skipped by later fills and is the only kind that can take
                // fruit.
                allJuiceGlass[i].GetComponent<ShakeController>().isShakeFull = true;
                break;
            }
        }
    }

    //-Free Fruit Shake
    void FreeFruitShake()
    {
        //Looping
        for (int i = 0; i < allJuiceGlass.Length; i++)
        {
            if (allJuiceGlass[i].GetComponent<ShakeController>().isShakeFull &&
               !allJuiceGlass[i].GetComponent<ShakeController>().isFruit &&
               !allJuiceGlass[i].GetComponent<ShakeController>().isWafer)
            {
                //Stop And Break
                currentGlass = allJuiceGlass[i];
                // The ID is set here, before FruitShake checks the glass, so it does not wait for
                // that check; FruitShake adds the fruit's price.
                currentGlass.transform.GetChild(0).GetComponent<TheProductController>().productID = 16;
                break;
            }
        }
    }

    //-Free Wafer Shake
    void FreeWaferShake()
    {
        //Looping
        for (int i = 0; i < allJuiceGlass.Length; i++)
        {
            if (allJuiceGlass[i].GetComponent<ShakeController>().isShakeFull &&
               allJuiceGlass[i].GetComponent<ShakeController>().isFruit &&
               !allJuiceGlass[i].GetComponent<ShakeController>().isWafer)
            {
                //Stop And Break
                currentGlass = allJuiceGlass[i];
                // Same as fruit: the ID is set here and WaferShake adds the wafer's price.
                currentGlass.transform.GetChild(0).GetComponent<TheProductController>().productID = 17;
                break;
            }
        }
    }

    //Shake Avalable Flavor With Fruit
    void FruitShake()
    {

        //[Animate The Ingridients]
        StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));


        //Looping
        FreeFruitShake();

        //Check Status
        if (gameObject.name == "Ingredient_Fruit" && currentGlass.GetComponent<ShakeController>().isShakeFull && !currentGlass.GetComponent<ShakeController>().isFruit && !currentGlass.GetComponent<ShakeController>().isWafer)
        {
            //Sound Effect
            gameSoundController.GetComponent<GameSoundController>().PlatePlacementSound();
            
            //The Shake
            currentGlass.transform.GetChild(0).GetComponent<
                                SpriteRenderer>().sprite = readyShake.GetComponent<
                                                                      TheProductController>().donutProductStages[0];


            //The Product
            currentGlass.transform.GetChild(0).
                                   GetComponent<TheProductController>().productID = 16;

            //Change
            currentGlass.GetComponent<ShakeController>().isFruit = true;

            // The wafer tutorial step starts only after the first fruit is added.
            if (PlayerPrefs.GetString("DonutGameTutorial_ShakeWaffer") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_ShakeWaffer", "Active");
                StartCoroutine(gameController.GetComponent<TheGameController>()
                                             .DonutGameTutorial12());
            }

            //Add Value
            currentGlass.GetComponent<ShakeController>().ProductValue(_coinValue);

        }
    }

    //Add Wafer
    void WaferShake()
    {


        //[Animate The Ingridients]
        StartCoroutine(gameController.GetComponent<TheGameController>().animateIngredient(gameObject));

        //Looping
        FreeWaferShake();

        //Check Status
        if (gameObject.name == "Ingredient_Wafer" && currentGlass.GetComponent<ShakeController>().isShakeFull && currentGlass.GetComponent<ShakeController>().isFruit && !currentGlass.GetComponent<ShakeController>().isWafer)
        {
            //Sound Effect
            gameSoundController.GetComponent<GameSoundController>().PlatePlacementSound();

            //The Shake
            currentGlass.transform.GetChild(0).GetComponent<
                                SpriteRenderer>().sprite = readyShake.GetComponent<
                                                                      TheProductController>().donutProductStages[0];


            //Product ID
            currentGlass.transform.GetChild(0).
                                   GetComponent<TheProductController>().productID = 17;

            //Switch
            currentGlass.GetComponent<ShakeController>().isShakeFull = true;
            // Wafer is the last stage; isShakeFull is already true here, so setting it again
            // changes nothing.
            currentGlass.GetComponent<ShakeController>().isWafer = true;

            currentGlass.GetComponent<ShakeController>().ProductValue(_coinValue);


            if (PlayerPrefs.GetString("DonutGameTutorial_ShakeDone") != "Done")
            {
                PlayerPrefs.SetString("DonutGameTutorial_ShakeDone", "Active");
                StartCoroutine(gameController.GetComponent<TheGameController>()
                                             .DonutGameTutorial13());
            }
        }
    }


}

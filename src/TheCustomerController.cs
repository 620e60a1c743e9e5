/*
 * Runs one customer from arrival to departure. On creation it builds a slot table of orderable
 * objects from saved upgrade levels for the active scene, picks a level-dependent order of one to
 * three slots, and spawns small copies of those objects in its order frame. One coroutine walks
 * the customer right to its seat; Update then starts a second coroutine that drains the wait bar
 * and switches moods. Serving code calls CheckOrder, GetOneProduct and CorrectOrder, and the last
 * of these can finish the order, launch a reward icon that Update animates, and start Leave.
 * Running out of time starts an angry Leave that frees the seat and can end the level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Expects an Animator on the same object, order icons as tagged children of its first child, and
/// SpriteRenderer body parts under its second child. The level, boost and tutorial state it reads
/// comes from TheLevelManager, TheBoostActivator and TheGameController statics and from
/// PlayerPrefs.
/// </summary>
public class TheCustomerController : MonoBehaviour
{
    /// <summary>
    /// Index into TheGameController.availableSeatForCustomers; Leave and FuncAnim set that entry
    /// back to true once the customer has walked past x = 10.
    /// </summary>
    public int mySeat;
    /// <summary>
    /// Only the x value is read: goToSeat moves right each frame until the position reaches or
    /// passes destination.x, so a customer spawned to the right of it is seated on the first frame.
    /// </summary>
    public Vector3 destination;
    /// <summary>
    /// Horizontal walking rate in units per second, applied as speed × Time.deltaTime both when
    /// arriving and when leaving; at the default of 3 a customer covers 6 units in 2 seconds.
    /// </summary>
    public float speed = 3f;
    /// <summary>
    /// The full wait the bar represents. Init overwrites the inspector value with
    /// TheLevelManager.customerWaitTime, plus 10 under the stereo boost. waitingBar divides by it
    /// for both the shrink rate and the half, quarter and fifth thresholds, so it has to stay above
    /// zero.
    /// </summary>
    public float customerWaitDuration = 30f;
    /// <summary>
    /// Seconds left before the customer gives up. waitingBar subtracts Time.deltaTime each frame
    /// and starts the angry leave when this reaches zero; FullWatingBar sets it back to the value
    /// captured at arrival.
    /// </summary>
    public float currentcustomerWaitingTime;
    public static bool isMaximumWait;
    /// <summary>
    /// The GameObject name with the random suffix cut off again, as built in Init.
    /// </summary>
    public string customerName;

    public bool isCustomerGetProduct;
    /// <summary>
    /// Becomes true on the frame goToSeat reaches the destination and ends its loop. FullWatingBar
    /// does nothing before that, because the bar snapshot it restores is taken at the same moment.
    /// </summary>
    public bool isOnSeat;

    /// <summary>
    /// Starts true in Init and is cleared for good the first time the customer turns sad or angry.
    /// CorrectOrder passes it to LikesCount when the last item is served in a level whose main goal
    /// ID is 2.
    /// </summary>
    public bool isLikeChanceAlive;

    /// <summary>
    /// framePosition's world position, read once in CustomerOrders, is the centre that the one to
    /// three order icons are stacked around.
    /// </summary>
    [Header("Order Frame")]
    public GameObject framePosition;

    /// <summary>
    /// The bar background; it is hidden in Awake, shown on arrival and hidden again by Leave,
    /// together with the fill below it.
    /// </summary>
    public GameObject waitingBarBG;
    /// <summary>
    /// The fill of the wait bar. waitingBar shrinks its y scale, lowers its position and recolours
    /// its material each frame, and goToSeat records its starting scale and position for
    /// FullWatingBar.
    /// </summary>
    public GameObject waitingBarUI;
    /// <summary>
    /// Parent of the ordered item icons. The icons take its MeshRenderer sorting order plus one so
    /// they draw above it, and Leave hides it together with every icon under it.
    /// </summary>
    public GameObject customerFrame;
    /// <summary>
    /// Shown only when the level's main goal ID is 2, and hidden again as soon as the customer
    /// turns sad or angry.
    /// </summary>
    public GameObject likeThumb;

    /// <summary>
    /// Sorting offset that SetCustomerLayers compares between customers; lowering it lowers the
    /// sortingOrder of every body part by the same amount.
    /// </summary>
    public int layerNumber;

    /// <summary>
    /// availableProducts is the slot table the orders index into. customerOrders stores slot
    /// numbers, and CustomerOrders, CheckOrder, GetOneProduct and CorrectOrder all look slots up
    /// here. The scene's product-level method fills it: BurgerGame uses slots 0 to 6, DonutGame 0
    /// to 7 and PizzaGame 0 to 35. The table is per customer, but the objects it points to are
    /// shared.
    /// </summary>
    [Space(3)]
    [Header("Possible Products")]
    [Space]
    //All burger game products
    public GameObject[] availableProducts;
    /// <summary>
    /// Static, so every customer shares it, and the value set by the newest customer's Init is the
    /// one all customers use. Random orders draw slots from 0 up to one below this, and
    /// GetOneProduct and CorrectOrder search the same range. Example: BurgerGame level 20 sets 5,
    /// so orders come from slots 0 to 4.
    /// </summary>
    static int unlockedProductLength;
    /// <summary>
    /// The burger arrays below each hold three variants, indexed by a saved upgrade level minus
    /// one.
    /// </summary>
    [Space]
    public GameObject[] burgerProducts;
    /// <summary>
    /// Goes to slot 1, picked by the saved glass level minus one.
    /// </summary>
    public GameObject[] colaProducts;
    /// <summary>
    /// Goes to slot 2, picked by the saved hot dog bun level minus one; with level 0 or no saved
    /// level, the slot keeps its inspector value.
    /// </summary>
    public GameObject[] hotdogProducts;
    /// <summary>
    /// Goes to slot 3 and uses the same hot dog bun level as hotdogProducts, so slots 2 and 3
    /// always change together.
    /// </summary>
    public GameObject[] hotdogKetchupProducts;
    //Full Burger Products
    public GameObject[] burgerTomatoProducts;
    /// <summary>
    /// Together with burgerTomatoProducts and burgerFullProducts this fills slots 4 to 6, all
    /// picked by the same bun level as slot 0.
    /// </summary>
    public GameObject[] burgerCheeseProducts;
    public GameObject[] burgerFullProducts;

    /// <summary>
    /// Donut scene arrays. DonutProductLevel picks from each by saved upgrade level and also
    /// rewrites the chosen object's sprite from its donutProductStages, so the chosen objects
    /// themselves change rather than copies. donutProducts goes to slot 0, chocoDonutProducts to 1,
    /// chocoSprinkDonutProducts to 2, strawDonutProducts to 3, strawSprinkDonutProducts to 4, and
    /// the three shake arrays to 5, 6 and 7.
    /// </summary>
    [Space(3)]
    [Header("Donut Products")]
    [Space]
    //All donut game products
    public GameObject[] donutProducts;
    /// <summary>
    /// Indexed by the saved choco bowl level minus one; the sprinkle array after it is indexed by
    /// the choco sprinkle level minus one.
    /// </summary>
    public GameObject[] chocoDonutProducts;
    public GameObject[] chocoSprinkDonutProducts;
    /// <summary>
    /// Indexed by the saved straw bowl level minus one and placed in slot 3; the next array uses
    /// the straw sprinkle level for slot 4.
    /// </summary>
    public GameObject[] strawDonutProducts;
    public GameObject[] strawSprinkDonutProducts;
    /// <summary>
    /// The three shake arrays are indexed by the saved juicer machine level minus one and fill
    /// slots 5, 6 and 7 together.
    /// </summary>
    public GameObject[] shakeProducts;
    public GameObject[] shakeFruitProducts;
    public GameObject[] shakeWaferProducts;

    /// <summary>
    /// Pizza arrays. Each of the four pizza arrays holds base variants at entries 0 to 2 and
    /// topping variants from entry 3 to 23 in groups of three by the 07_Veges_Level value.
    /// PizzaProductLevel spreads them over slots 1 to 32.
    /// </summary>
    [Space(3)]
    [Header("Pizza Products")]
    [Space]
    //All Pizza game products
    public GameObject[] chickenPizzaProducts;
    /// <summary>
    /// Sausage entries go to slot 2 for the base pizza and to slots 10 to 16 for its variants.
    /// </summary>
    public GameObject[] sausagePizzaProducts;
    /// <summary>
    /// Prowns entries go to slot 3 for the base pizza and to slots 18 to 24 for its variants.
    /// </summary>
    public GameObject[] prownsPizzaProducts;
    /// <summary>
    /// Meat entries go to slot 4 for the base pizza and to slots 26 to 32 for its variants.
    /// </summary>
    public GameObject[] meatPizzaProducts;
    /// <summary>
    /// All three entries are always copied into slots 33 to 35, which in random orders only the 30
    /// percent drink draw in CustomerOrders selects.
    /// </summary>
    public GameObject[] softDrinkProducts;

    /// <summary>
    /// customerProdId is overwritten for each icon CustomerOrders spawns, so with several items it
    /// holds the productID of the last one.
    /// </summary>
    [Space(10)]
    public int customerProdId;
    /// <summary>
    /// Number of items in the order, 1 to 3 as chosen by OrderSize; it sizes orderPosition and the
    /// spawn loop.
    /// </summary>
    public int orderSize;
    /// <summary>
    /// Starts as the reward object set in the inspector, but CorrectOrder replaces it with spawned
    /// instances (a clone of itself, a like image or a dish image), and AnimateCoin moves and
    /// destroys whichever instance it holds.
    /// </summary>
    public GameObject coinImg;
    /// <summary>
    /// The target whose x and y position the reward icon flies to in AnimateCoin.
    /// </summary>
    public GameObject coinScore;
    /// <summary>
    /// Spawned by CorrectOrder for each correct item when the main goal ID is 3.
    /// </summary>
    public GameObject dishImg;
    /// <summary>
    /// Spawned by CorrectOrder on completion when the main goal ID is 2, and hidden if the customer
    /// turned sad or angry.
    /// </summary>
    public GameObject likeImg;

    /// <summary>
    /// Found by tag in Awake; it owns the currentCustomers, requiredCustomer and seat lists that
    /// this customer reads and updates.
    /// </summary>
    GameObject gameController;

    /// <summary>
    /// One-shot signal from goToSeat to Update. waitingBar clears it before its first yield, so
    /// Update starts only one countdown.
    /// </summary>
    bool waitingBarFlag;

    /// <summary>
    /// Slot numbers into availableProducts, one per item and possibly repeated. GetOneProduct
    /// removes served entries by value, and CheckOrder reads them.
    /// </summary>
    public List<int> customerOrders;

    /// <summary>
    /// Items still to be served, as counted by GetOneProduct; it starts equal to orderSize and only
    /// that method lowers it.
    /// </summary>
    public int totalOrders;



    /// <summary>
    /// Zeroed in Awake and not otherwise changed here; internal, so other classes in the assembly
    /// can read it.
    /// </summary>
    internal float leaveTime;
    /// <summary>
    /// Set by CorrectOrder when the last item is served, so that a timer still running does not
    /// start an angry leave afterwards.
    /// </summary>
    public bool isLeaving;
    /// <summary>
    /// isCorrect: while true, Update calls AnimateCoin every frame. CorrectOrder sets it under main
    /// goals 1 and 2, and AnimateCoin clears it when the reward reaches coinScore.
    /// </summary>
    [SerializeField]
    bool isCorrect;
    /// <summary>
    /// Position at Awake; both walks keep y at startingPosition.y + 1 plus the bob.
    /// </summary>
    Vector3 startingPosition;
    /// <summary>
    /// A separate countdown used only by CorrectOrder. It starts at orderSize and decides which
    /// happy animation plays and when the order counts as finished.
    /// </summary>
    int tempTotalOrders;





    /// <summary>
    /// Holds TheMainUISystem, which receives like counts, goal updates, customer losses,
    /// target-customer updates and the game-over calls.
    /// </summary>
    GameObject systemController;
    /// <summary>
    /// Its GameSoundController plays the order pop on arrival and the sad or happy sound in Leave.
    /// </summary>
    GameObject gameSoundController;
    /// <summary>
    /// Animator on this object; its Start bool and the mood triggers are set from the walk, the
    /// countdown, the serve handlers and the leave code.
    /// </summary>
    Animator characterAnimation;



    /// <summary>
    /// Bar scale and position captured on arrival and restored by FullWatingBar.
    /// </summary>
    Vector3 tempWaitingBarScale, tempWaitingBarPosition;
    /// <summary>
    /// Wait time captured on arrival, already including any stereo bonus; FullWatingBar resets both
    /// the remaining time and the duration to it.
    /// </summary>
    float tempWaitingTime;

    /// <summary>
    /// tempLayerBool marks that tempOrginalLayer has been captured. After that, SetCustomerLayers
    /// keeps tempOrginalLayer equal to the layer the parts were last shifted to.
    /// </summary>
    bool tempLayerBool;
    int tempOrginalLayer;

    /// <summary>
    /// The most recent icon spawned by CustomerOrders; it is only used inside that loop.
    /// </summary>
    GameObject productImage;

    /// <summary>
    /// Material chosen for a BurgerGame icon: stage 1 for slots 0 and 2, the last stage otherwise.
    /// </summary>
    Material lastMaterial;

    /// <summary>
    /// Icon positions built fresh in CustomerOrders, one per item.
    /// </summary>
    Vector3[] orderPosition;
    /// <summary>
    /// A random phase from 0 to 1 added to Time.time in goToSeat's bob, so customers walking in
    /// together bob out of step.
    /// </summary>
    float timeVariance;
    /// <summary>
    /// One-shot flags for the Sad and Angry triggers. Each fires once; CorrectOrder clears both
    /// after a partial serve so they can fire again, and a happy Leave sets both so they cannot.
    /// </summary>
    bool sadBool, angryBool;

    /// <summary>
    /// isCoinZoomStarted stops repeat zooms; isCoinZoomed, set when the zoom ends, releases the
    /// fly-to-score move in AnimateCoin.
    /// </summary>
    bool isCoinZoomStarted;
    bool isCoinZoomed;
    /// <summary>
    /// The last result returned by GetOneProduct.
    /// </summary>
    bool isOrderDone;

    /// <summary>
    /// Kept between CheckOrder calls, so an empty order list returns the previous result.
    /// </summary>
    bool isOrdered;
    /// <summary>
    /// Set on the angry path of Leave and in FuncAnim, so the sad sound and the Leave animation do
    /// not play twice.
    /// </summary>
    bool leaveBool;




    /// <summary>
    /// Hides the order frame and wait bar until arrival and looks up the shared controllers. It
    /// then runs Init before starting the walk, so the order and wait time exist before the
    /// customer can reach its seat.
    /// </summary>
    void Awake()
    {
        customerFrame.SetActive(false);
        waitingBarBG.SetActive(false);
        waitingBarUI.SetActive(false);

        // A fresh list for each customer; Init fills it through CustomerOrders.
        customerOrders = new List<int>();

        // These flags start cleared so the walk, the serve handlers and the timeout check all
        // begin from the not-yet-seated state.
        isOnSeat = false;

        isCustomerGetProduct = false;

        leaveTime = 0;

        isLeaving = false;

        // Captured before the walk moves anything, because both walk loops compute y from it.
        startingPosition = transform.position;

        // These three lookups must succeed. GameObject.FindGameObjectWithTag returns null when
        // nothing carries the tag, and a GetComponent call through the null field would then
        // throw.
        gameController = GameObject.FindGameObjectWithTag("GameController");

        systemController = GameObject.FindGameObjectWithTag("SystemController");

        gameSoundController = GameObject.FindGameObjectWithTag("GameSound");

        // GetComponent returns the Animator on this same object; every animation call in the class
        // goes through it.
        characterAnimation = GetComponent<Animator>();

        Init();

        // StartCoroutine runs goToSeat up to its first yield straight away, so a customer already
        // at or past destination.x is seated during Awake.
        StartCoroutine(goToSeat());

        // Mode 0 moves this customer 10 sorting steps below each customer at or below its layer,
        // so that it draws behind them.
        SetCustomerLayers(0);
    }



    /// <summary>
    /// Builds everything the customer needs before it walks in: a unique name, wait time, order
    /// size, unlocked slot count and the order itself. OrderSize and unlockedProducts must run
    /// before CustomerOrders, which sizes its arrays by orderSize and draws slots below
    /// unlockedProductLength.
    /// </summary>
    void Init()
    {
        // The thumb is kept only in levels whose main goal ID is 2, the only ones where
        // CorrectOrder reports likes; elsewhere it is hidden from the start.
        if (TheLevelManager._mainGoals_ID != 2)
        {
            likeThumb.SetActive(false);
        }

        // Makes the GameObject name unique by keeping a fixed-length prefix (18 characters in
        // PizzaGame, 11 elsewhere) and appending "_" and a number from 100 to 9999; customerName
        // then keeps just the prefix. Outside PizzaGame, "ABCDEFGHIJK(Clone)" becomes name
        // "ABCDEFGHIJK_4821" and customerName "ABCDEFGHIJK". A shorter name makes Substring throw.
        if (SceneManager.GetActiveScene().name == "PizzaGame")
        {
            customerName = name.Substring(0, 18) + "_" + Random.Range(100, 10000);
            name = customerName;
            customerName = name.Substring(0, 18);
        }
        else
        {
            customerName = name.Substring(0, 11) + "_" + Random.Range(100, 10000);
            name = customerName;
            customerName = name.Substring(0, 11);
        }

        // The remaining time and the full duration start equal. The first counts down while the
        // second stays fixed as the scale for the bar and the mood thresholds.
        currentcustomerWaitingTime = TheLevelManager.customerWaitTime;

        customerWaitDuration = TheLevelManager.customerWaitTime;

        // Every customer starts able to give a like; waitingBar takes the chance away at the first
        // mood drop.
        isLikeChanceAlive = true;

        // OrderSize can also advance TheGameController.sCount, the shared count of single-item
        // orders, so creating a customer has an effect beyond this object.
        OrderSize();

        // Sets the static range for every customer, not just this one, before CustomerOrders draws
        // from it.
        unlockedProducts();

        CustomerOrders();

        // Two counters start from the same size. GetOneProduct lowers totalOrders and CorrectOrder
        // lowers tempTotalOrders, and each decides completion for its own caller.
        totalOrders = orderSize;

        tempTotalOrders = totalOrders;

        // This runs after CustomerOrders has already drawn, so resetting DonutGameTutorial_Shaker
        // only affects later customers: on DonutGame level 45 the next one will again get the
        // forced slot 7 order, as long as DonutGameTutorial_ShakeDone does not read "Done".
        if (PlayerPrefs.GetString("DonutGameTutorial_ShakeDone") != "Done")
        {
            PlayerPrefs.SetString("DonutGameTutorial_Shaker", "NotDone");
        }

        // The stereo boost adds 10 seconds to both values, so a 30 s wait becomes 40 s, and the
        // bar also drains more slowly because it divides by the larger duration.
        if (TheBoostActivator.isStereoActive)
        {
            currentcustomerWaitingTime = currentcustomerWaitingTime + 10f;
            customerWaitDuration = customerWaitDuration + 10f;
        }



    }

    /// <summary>
    /// Moves this customer's layerNumber below every customer whose layer is at or below its own,
    /// 10 steps per customer in mode 0 and 80 in mode 1. It then shifts every body sprite's
    /// sortingOrder by the same change.
    /// </summary>
    void SetCustomerLayers(int mode)
    {
        bool ifHigherLayer = false;
        // This is TheGameController's live list, so the outcome depends on who is present now.
        // Leave calls with mode 1 before removing this customer from the list.
        List<GameObject> checkCurrentCustomers = gameController.GetComponent<TheGameController>().currentCustomers;

        foreach (var item in checkCurrentCustomers)
        {
            // layerNumber changes inside the loop, so later comparisons use the lowered value.
            // With this layer at 0 and others at 0 and -10 in that order, it drops to -10 and then
            // to -20. In the reverse order, -10 gives -20, and 0 is then no longer at or below, so
            // the result is -20 as well.
            if (item.GetComponent<TheCustomerController>().layerNumber <= layerNumber)
            {
                // The original layer is captured once; after each shift it becomes the layer the
                // parts now stand at, so a later call shifts them by the change alone.
                if (!tempLayerBool)
                {
                    tempOrginalLayer = layerNumber;
                    tempLayerBool = true;
                }
                if (mode == 0)
                {
                    // The new layer is taken from the customer just compared, not from this
                    // customer's old value, so the last match in the list decides the final layer.
                    layerNumber = item.GetComponent<TheCustomerController>().layerNumber - 10;
                }
                else if (mode == 1)
                {
                    layerNumber = item.GetComponent<TheCustomerController>().layerNumber - 80;
                }

                ifHigherLayer = true;
            }
        }

        // If no customer was at or below this one, nothing changes and the sprites are left alone.
        if (ifHigherLayer)
        {
            // Each sprite is shifted by layerNumber minus tempOrginalLayer, which keeps the parts
            // in the same order among themselves. Example: moving from layer 0 to -20 takes a part
            // at sortingOrder 5 to -15. Every direct child of the second child needs a
            // SpriteRenderer, except Globe, whose first child needs one.
            foreach (Transform part in transform.GetChild(1).transform)
            {
                if (part.name != "Globe")
                {
                    part.GetComponent<SpriteRenderer>().sortingOrder = part.GetComponent<SpriteRenderer>().sortingOrder - tempOrginalLayer + layerNumber;
                }
                else
                {
                    // For Globe only its first child's renderer is shifted; the Globe object's own
                    // renderer is not touched.
                    part.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = part.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder - tempOrginalLayer + layerNumber;
                }

                // The face and both arms also have their children shifted. Their own renderers
                // were already shifted above, because they are not named Globe.
                if (part.name == "face")
                {
                    foreach (Transform faceParts in part)
                    {
                        faceParts.GetComponent<SpriteRenderer>().sortingOrder = faceParts.GetComponent<SpriteRenderer>().sortingOrder - tempOrginalLayer + layerNumber;
                    }
                }

                if ((part.name == "J_arm_right") || (part.name == "J_arm_left"))
                {
                    foreach (Transform BGs in part)
                    {
                        BGs.GetComponent<SpriteRenderer>().sortingOrder = BGs.GetComponent<SpriteRenderer>().sortingOrder - tempOrginalLayer + layerNumber;
                    }
                }
            }
            // Recording the new layer makes the next call shift the parts by only the further
            // change, not by the total.
            tempOrginalLayer = layerNumber;
        }
    }

    /// <summary>
    /// Turns the current level into how many leading slots random orders may use, with separate
    /// tables for BurgerGame, DonutGame and PizzaGame. Levels that no branch covers (level 0 in
    /// BurgerGame and DonutGame, or anything past the last range) leave the static value as the
    /// last customer set it, or 0 if none has.
    /// </summary>
    void unlockedProducts()
    {
        if (SceneManager.GetActiveScene().name == "BurgerGame")
        {
            // BurgerGame: 2 slots for levels 1 to 3, 3 for 4 to 10, 4 for 11 to 16, 5 for 17 to
            // 22, and 7 for 23 to 30.
            switch (TheLevelManager.currentLevel)
            {
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    unlockedProductLength = 2;
                    break;

                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    unlockedProductLength = 3;
                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    unlockedProductLength = 4;
                    break;

                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                    unlockedProductLength = 5;
                    break;

                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    // Seven covers slots 0 to 6, every slot that ProductLevel fills.
                    unlockedProductLength = 7;
                    break;
            }
        }
        else if (SceneManager.GetActiveScene().name == "DonutGame")
        {
            // DonutGame: 1 slot up to level 3, then 2, 3, 4 and 5 slots across the following
            // ranges, and at levels 45 to 60 all 8 slots, which brings in the shake slots 5 to 7.
            // At level 30, for example, orders use slots 0 to 3.
            switch (TheLevelManager.currentLevel)
            {
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    // With a single slot, every random donut order is slot 0.
                    unlockedProductLength = 1;
                    break;

                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    unlockedProductLength = 2;
                    break;

                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    unlockedProductLength = 3;
                    break;

                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                    unlockedProductLength = 4;
                    break;

                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                    unlockedProductLength = 5;
                    break;

                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                case 60:
                    unlockedProductLength = 8;
                    break;
            }
        }
        else if (SceneManager.GetActiveScene().name == "PizzaGame")
        {

            // PizzaGame uses ranges instead of a switch, giving 1 to 5 slots through level 38.
            if ((TheLevelManager.currentLevel >= 0) && (TheLevelManager.currentLevel <= 5))
            {
                unlockedProductLength = 1;

            }
            else if ((TheLevelManager.currentLevel >= 6) && (TheLevelManager.currentLevel <= 14))
            {
                unlockedProductLength = 2;
            }
            else if ((TheLevelManager.currentLevel >= 15) && (TheLevelManager.currentLevel <= 21))
            {
                unlockedProductLength = 3;
            }
            else if ((TheLevelManager.currentLevel >= 22) && (TheLevelManager.currentLevel <= 30))
            {
                unlockedProductLength = 4;
            }
            else if ((TheLevelManager.currentLevel >= 31) && (TheLevelManager.currentLevel <= 38))
            {
                unlockedProductLength = 5;
            }
            else if ((TheLevelManager.currentLevel >= 39) && (TheLevelManager.currentLevel <= 60))
            {
                // 33 opens every pizza slot from 0 to 32 for levels 39 to 60. Drink slots 33 to 35
                // stay outside this range and are drawn separately in CustomerOrders.
                unlockedProductLength = 33;
            }

        }
    }


    /// <summary>
    /// Fills the BurgerGame slots from saved upgrade levels. Slots 0 and 4 to 6 follow the bun
    /// level, slot 1 the glass level, and slots 2 and 3 the hot dog bun level, each using array
    /// entry level minus one. A saved level outside the handled values leaves that slot with its
    /// inspector value.
    /// </summary>
    void ProductLevel()
    {
        ////////////Product Levels Exception///////////
        if (PlayerPrefs.GetInt("03_BurgerBun_Level", 1) == 1)
        {
            // A missing bun level reads as 1 through the default, so a fresh save gets entry 0 in
            // slots 0 and 4 to 6.
            availableProducts[0] = burgerProducts[0];
            availableProducts[4] = burgerTomatoProducts[0];
            availableProducts[5] = burgerCheeseProducts[0];
            availableProducts[6] = burgerFullProducts[0];
        }
        else if (PlayerPrefs.GetInt("03_BurgerBun_Level") == 2)
        {
            // Bun level 2 moves all four bun-based slots to entry 1 together, so plain and topped
            // burgers always share a bun variant.
            availableProducts[0] = burgerProducts[1];
            availableProducts[4] = burgerTomatoProducts[1];
            availableProducts[5] = burgerCheeseProducts[1];
            availableProducts[6] = burgerFullProducts[1];
        }
        else if (PlayerPrefs.GetInt("03_BurgerBun_Level") == 3)
        {
            availableProducts[0] = burgerProducts[2];
            availableProducts[4] = burgerTomatoProducts[2];
            availableProducts[5] = burgerCheeseProducts[2];
            availableProducts[6] = burgerFullProducts[2];
        }

        // The glass level works the same way; a missing key counts as level 1.
        if (PlayerPrefs.GetInt("02_Glass_Level", 1) == 1)
        {
            availableProducts[1] = colaProducts[0];
        }
        else if (PlayerPrefs.GetInt("02_Glass_Level") == 2)
        {
            availableProducts[1] = colaProducts[1];
        }
        else if (PlayerPrefs.GetInt("02_Glass_Level") == 3)
        {
            availableProducts[1] = colaProducts[2];
        }

        // Here a missing key or level 0 leaves slots 2 and 3 untouched, so they keep their
        // inspector objects until a level of 1 or more is saved.
        if (PlayerPrefs.GetInt("03_HotDogBun_Level", 0) == 0)
        {
            //do nothing here
        }
        else if (PlayerPrefs.GetInt("03_HotDogBun_Level", 1) == 1)
        {
            // The hot dog and the hot dog with ketchup always take the same entry.
            availableProducts[2] = hotdogProducts[0];
            availableProducts[3] = hotdogKetchupProducts[0];
        }
        else if (PlayerPrefs.GetInt("03_HotDogBun_Level") == 2)
        {
            availableProducts[2] = hotdogProducts[1];
            availableProducts[3] = hotdogKetchupProducts[1];
        }
        else if (PlayerPrefs.GetInt("03_HotDogBun_Level") == 3)
        {
            availableProducts[2] = hotdogProducts[2];
            availableProducts[3] = hotdogKetchupProducts[2];
        }
    }

    void DonutProductLevel()
    {
        /////// No Addon ////////
        if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && (PlayerPrefs.GetInt("08_ChocoBowl_Level", 0) == 0) && (PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0))
        {
            // A donut level of 0, 1 or no saved value counts as level 1 in these conditions, since
            // the first GetInt defaults to 1 and the second to 0. With no chocolate upgrades only
            // the plain donut in slot 0 is set, at stage 1. The sprite is written onto the
            // referenced object itself, so every later Instantiate of it shows this stage.
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && (PlayerPrefs.GetInt("08_ChocoBowl_Level", 0) == 0) && (PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0))
        {
            // Donut levels 2 and 3 pick entries 1 and 2 but keep stage 1 for slot 0, the same as
            // every other branch.
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && (PlayerPrefs.GetInt("08_ChocoBowl_Level", 0) == 0) && (PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0))
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        //////// Chocolate Only ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            // Chocolate with no sprinkles: slot 1's stage is the donut level minus one, so donut
            // levels 1, 2 and 3 give stages 0, 1 and 2.
            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[0];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            // Donut level 2 gives chocolate stage 1.
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            // Donut level 3 gives chocolate stage 2.
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Chocolate Only ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            // With a medium or large chocolate bowl and donut level 1, no sprite is written to
            // slot 1, so it keeps whichever stage its object last had.
            availableProducts[1] = chocoDonutProducts[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            // For donut levels 2 and 3 the chocolate stage follows the same rule, donut level
            // minus one, whatever the bowl size.
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Large Chocolate Only ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            // The choco bowl level picks the chocolate entry: level 3 uses entry 2.
            availableProducts[1] = chocoDonutProducts[2];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Small Chocolate & Small Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            // With sprinkles, slot 2's stage is 3 × (choco bowl level − 1) + (donut level − 1):
            // small chocolate gives stages 0 to 2, medium 3 to 5 and large 6 to 8. This row would
            // be stage 0, and like the chocolate slot here it writes no sprite.
            availableProducts[2] = chocoSprinkDonutProducts[0];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Small bowl, donut level 2: 3 × 0 + 1 = 1.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Small bowl, donut level 3: 3 × 0 + 2 = 2.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Chocolate & Small Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];

            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Medium bowl, donut level 1: 3 × 1 + 0 = 3. Slot 1 gets no sprite here, as in the
            // other donut-level-1 rows.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[3];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Medium bowl, donut level 2: 3 × 1 + 1 = 4.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[4];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Medium bowl, donut level 3: 3 × 1 + 2 = 5.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[5];
        }
        //////// Large Chocolate & Small Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];

            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Large bowl, donut level 1: 3 × 2 + 0 = 6.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[6];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Large bowl, donut level 2: 3 × 2 + 1 = 7.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[7];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[0];
            // Large bowl, donut level 3: 3 × 2 + 2 = 8, the highest stage used.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[8];
        }
        //////// Small Chocolate & Medium Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];

            // A sprinkle level of 2 picks entry 1 of chocoSprinkDonutProducts. The stage formula
            // stays the same, since it depends only on the chocolate and donut levels; this row
            // would be stage 0 and writes none.
            availableProducts[2] = chocoSprinkDonutProducts[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[1];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[1];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Chocolate & Medium Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];

            availableProducts[2] = chocoSprinkDonutProducts[1];
            // Medium bowl with sprinkle level 2, donut level 1: stage 3, on entry 1 of the
            // sprinkle array.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[3];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[1];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[4];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[1];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[5];
        }
        //////// Large Chocolate & Medium Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];

            availableProducts[2] = chocoSprinkDonutProducts[1];
            // Large bowl with sprinkle level 2, donut level 1: stage 6.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[6];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[1];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[7];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[1];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[8];
        }
        //////// Small Chocolate & Large Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];

            // A sprinkle level of 3 picks entry 2; the small-bowl, donut-level-1 row again writes
            // no sprites.
            availableProducts[2] = chocoSprinkDonutProducts[2];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[2];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 1 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[0];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[2];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Chocolate & Large Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];

            availableProducts[2] = chocoSprinkDonutProducts[2];
            // Medium bowl with sprinkle level 3, donut level 1: stage 3.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[3];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[2];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[4];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 2 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[1];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[2];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[5];
        }
        //////// Large Chocolate & Large Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];

            availableProducts[2] = chocoSprinkDonutProducts[2];
            // Large bowl with sprinkle level 3, donut level 1: stage 6; slot 1 again gets no
            // sprite.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[6];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[2] = chocoSprinkDonutProducts[2];
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[7];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("08_ChocoBowl_Level") == 3 && PlayerPrefs.GetInt("09_ChocoSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[1] = chocoDonutProducts[2];
            availableProducts[1].GetComponent<SpriteRenderer>().sprite = chocoDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[2] = chocoSprinkDonutProducts[2];
            // Largest combination, stage 8, on entry 2 of the sprinkle array.
            availableProducts[2].GetComponent<SpriteRenderer>().sprite = chocoSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[8];
        }
        else
        {
            // Reached when no combination matches, for example a saved sprinkle level with choco
            // bowl level 0, or any level above 3. Slots 0 to 2 then keep their previous objects.
            print("Donut, Choco & Sprinkling Customer Order Exception");
        }



        /////// STRAW OPTIONS //////////


        /////// No Addon ////////
        if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && (PlayerPrefs.GetInt("01_StrawBowl_Level", 0) == 0) && (PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0))
        {
            // Straw pass: slot 0 is set again from the donut level, to the same object and stage
            // as in the chocolate pass, and slots 3 and 4 follow the straw bowl and straw sprinkle
            // levels. It runs whether or not the chocolate pass matched.
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && (PlayerPrefs.GetInt("01_StrawBowl_Level", 0) == 0) && (PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0))
        {
            // Donut level 2 again picks entry 1 for slot 0 at stage 1.
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && (PlayerPrefs.GetInt("01_StrawBowl_Level", 0) == 0) && (PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0))
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        //////// Straw Only ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            // Straw only: slot 3's stage follows the chocolate rule, donut level minus one, here
            // stage 0.
            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[0];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            // Donut level 2 gives straw stage 1.
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            // Donut level 3 gives straw stage 2.
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Straw Only ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            // As with chocolate, a medium or large straw bowl with donut level 1 writes no sprite
            // to slot 3.
            availableProducts[3] = strawDonutProducts[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Large Straw Only ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            // The straw bowl level picks the entry: level 3 uses entry 2.
            availableProducts[3] = strawDonutProducts[2];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level", 0) == 0)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Small Straw & Small Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];

            // Straw sprinkles use slot 4, with stage 3 × (straw bowl level − 1) + (donut level −
            // 1), as in the chocolate pass. Small bowl with donut level 1 would be stage 0 and
            // writes none.
            availableProducts[4] = strawSprinkDonutProducts[0];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[0];
            // Small straw bowl, donut level 2: 3 × 0 + 1 = 1.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[0];
            // Small straw bowl, donut level 3: 3 × 0 + 2 = 2.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Straw & Small Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];

            availableProducts[4] = strawSprinkDonutProducts[0];
            // Medium straw bowl, donut level 1: 3 × 1 + 0 = 3.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[3];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[0];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[4];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[0];
            // Medium straw bowl, donut level 3: 3 × 1 + 2 = 5.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[5];
        }
        //////// Large Straw & Small Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];

            availableProducts[4] = strawSprinkDonutProducts[0];
            // Large straw bowl, donut level 1: 3 × 2 + 0 = 6.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[6];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[0];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[7];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 1)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[0];
            // Large straw bowl, donut level 3: 3 × 2 + 2 = 8.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[0].GetComponent<TheProductController>().donutProductStages[8];
        }
        //////// Small Straw & Medium Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];

            // A straw sprinkle level of 2 picks entry 1 of strawSprinkDonutProducts, with the same
            // stage formula.
            availableProducts[4] = strawSprinkDonutProducts[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[1];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[1];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Straw & Medium Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];

            availableProducts[4] = strawSprinkDonutProducts[1];
            // Medium bowl with straw sprinkle level 2, donut level 1: stage 3.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[3];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[1];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[4];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[1];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[5];
        }
        //////// Large Straw & Medium Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];

            availableProducts[4] = strawSprinkDonutProducts[1];
            // Large bowl with straw sprinkle level 2, donut level 1: stage 6.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[6];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[1];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[7];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 2)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[1];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[1].GetComponent<TheProductController>().donutProductStages[8];
        }
        //////// Small Straw & Large Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];

            // A straw sprinkle level of 3 picks entry 2; this small-bowl, donut-level-1 row writes
            // no sprites to slots 3 and 4.
            availableProducts[4] = strawSprinkDonutProducts[2];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[2];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 1 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[0];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[2];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
        }
        //////// Medium Straw & Large Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];

            availableProducts[4] = strawSprinkDonutProducts[2];
            // Medium bowl with straw sprinkle level 3, donut level 1: stage 3.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[3];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[2];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[4];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 2 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[1];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[2];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[5];
        }
        //////// Large Straw & Large Sprinkling ////////
        else if ((PlayerPrefs.GetInt("06_Donut_Level", 1) == 1 || PlayerPrefs.GetInt("06_Donut_Level", 0) == 0) && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[0];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[0].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];

            availableProducts[4] = strawSprinkDonutProducts[2];
            // Large bowl with straw sprinkle level 3, donut level 1: stage 6.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[6];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 2 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[1];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[1].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[4] = strawSprinkDonutProducts[2];
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[7];
        }
        else if (PlayerPrefs.GetInt("06_Donut_Level") == 3 && PlayerPrefs.GetInt("01_StrawBowl_Level") == 3 && PlayerPrefs.GetInt("02_StrawSprink_Level") == 3)
        {
            availableProducts[0] = donutProducts[2];
            availableProducts[0].GetComponent<SpriteRenderer>().sprite = donutProducts[2].GetComponent<TheProductController>().donutProductStages[1];

            availableProducts[3] = strawDonutProducts[2];
            availableProducts[3].GetComponent<SpriteRenderer>().sprite = strawDonutProducts[2].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[4] = strawSprinkDonutProducts[2];
            // Largest straw combination, stage 8.
            availableProducts[4].GetComponent<SpriteRenderer>().sprite = strawSprinkDonutProducts[2].GetComponent<TheProductController>().donutProductStages[8];
        }
        else
        {
            // Reached when the straw levels form no listed combination, for example a sprinkle
            // level with no straw bowl level, or any level above 3.
            print("Donut, Straw & Sprinkling Customer Order Exception");
        }


        //////////// SHAKE OPTIONS ///////////////

        switch (PlayerPrefs.GetInt("04_JuicerMachine_Level"))
        {
            //////// No Shake ////////
            case 0:
                // A juicer level of 0, or no saved value since GetInt defaults to 0, leaves slots
                // 5 to 7 unset; levels above 3 match no case and leave them unset too.
                print("Shake Not available yet!");
                break;
            //////// Shake Level 1 && No Addon ////////
            case 1:
    
                    // Each juicer level picks entry level minus one from all three shake arrays,
                    // always at stage 1. Level 1 uses entry 0 for slots 5, 6 and 7.
                    availableProducts[5] = shakeProducts[0];
                    availableProducts[5].GetComponent<SpriteRenderer>().sprite = shakeProducts[0].GetComponent<TheProductController>().donutProductStages[1];

                    availableProducts[6] = shakeFruitProducts[0];
                    availableProducts[6].GetComponent<SpriteRenderer>().sprite = shakeFruitProducts[0].GetComponent<TheProductController>().donutProductStages[1];

                    availableProducts[7] = shakeWaferProducts[0];
                    availableProducts[7].GetComponent<SpriteRenderer>().sprite = shakeWaferProducts[0].GetComponent<TheProductController>().donutProductStages[1];

                break;
            //////// Shake Level 2 && No Addon ////////
            case 2:

                    // Juicer level 2 uses entry 1 of each shake array.
                    availableProducts[5] = shakeProducts[1];
                    availableProducts[5].GetComponent<SpriteRenderer>().sprite = shakeProducts[1].GetComponent<TheProductController>().donutProductStages[1];

                    availableProducts[6] = shakeFruitProducts[1];
                    availableProducts[6].GetComponent<SpriteRenderer>().sprite = shakeFruitProducts[1].GetComponent<TheProductController>().donutProductStages[1];

                    availableProducts[7] = shakeWaferProducts[1];
                    availableProducts[7].GetComponent<SpriteRenderer>().sprite = shakeWaferProducts[1].GetComponent<TheProductController>().donutProductStages[1];

                break;
            //////// Shake Level 3 && No Addon ////////
            case 3:

                    // Juicer level 3 uses entry 2 of each shake array.
                    availableProducts[5] = shakeProducts[2];
                    availableProducts[5].GetComponent<SpriteRenderer>().sprite = shakeProducts[2].GetComponent<TheProductController>().donutProductStages[1];

                    availableProducts[6] = shakeFruitProducts[2];
                    availableProducts[6].GetComponent<SpriteRenderer>().sprite = shakeFruitProducts[2].GetComponent<TheProductController>().donutProductStages[1];

                    availableProducts[7] = shakeWaferProducts[2];
                    availableProducts[7].GetComponent<SpriteRenderer>().sprite = shakeWaferProducts[2].GetComponent<TheProductController>().donutProductStages[1];

                break;
        }





    }
    /// <summary>
    /// Fills the PizzaGame slots. Slots 1 to 4 get the four base pizzas by their saved levels; then
    /// each base's seven topping variants go to a block of slots (chicken to 17, 25 and 5 to 9,
    /// sausage to 10 to 16, prowns to 18 to 24, meat to 26 to 32), and soft drinks go to 33 to 35.
    /// Slot 0 is not touched here.
    /// </summary>
    void PizzaProductLevel()
    {
        // A chicken level of 0 or none leaves slot 1 as set in the inspector; levels 1 to 3 pick
        // entries 0 to 2.
        if (PlayerPrefs.GetInt("03_Chicken_Level", 0) == 0)
        {
            //do nothing here
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 1)
        {
            // Chicken level 1 uses entry 0 for the base chicken pizza.
            availableProducts[1] = chickenPizzaProducts[0];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 2)
        {
            availableProducts[1] = chickenPizzaProducts[1];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 3)
        {
            availableProducts[1] = chickenPizzaProducts[2];
        }

        // Sausage, prowns and meat follow the same pattern for slots 2, 3 and 4.
        if (PlayerPrefs.GetInt("04_PSausage_Level", 0) == 0)
        {
            //do nothing here
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level", 1) == 1)
        {
            availableProducts[2] = sausagePizzaProducts[0];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 2)
        {
            availableProducts[2] = sausagePizzaProducts[1];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 3)
        {
            availableProducts[2] = sausagePizzaProducts[2];
        }

        if (PlayerPrefs.GetInt("05_Prowns_Level", 0) == 0)
        {
            //do nothing here
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level", 1) == 1)
        {
            availableProducts[3] = prownsPizzaProducts[0];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 2)
        {
            availableProducts[3] = prownsPizzaProducts[1];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 3)
        {
            availableProducts[3] = prownsPizzaProducts[2];
        }

        if (PlayerPrefs.GetInt("06_Meat_Level", 0) == 0)
        {
            //do nothing here
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level", 1) == 1)
        {
            availableProducts[4] = meatPizzaProducts[0];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 2)
        {
            availableProducts[4] = meatPizzaProducts[1];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 3)
        {
            availableProducts[4] = meatPizzaProducts[2];
        }

        // Chicken variants: entry 3 + 3k + (veges level − 1) goes to the k-th target slot. Veges
        // level 2 therefore puts entries 4, 7, 10, 13, 16, 19 and 22 into slots 17, 25 and 5 to 9.
        // A veges level of 0 or none counts as 1, and chicken level 1 writes no sprites.
        if (PlayerPrefs.GetInt("03_Chicken_Level") == 1 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            availableProducts[17] = chickenPizzaProducts[3];
            availableProducts[25] = chickenPizzaProducts[6];
            availableProducts[5] = chickenPizzaProducts[9];
            availableProducts[6] = chickenPizzaProducts[12];
            availableProducts[7] = chickenPizzaProducts[15];
            availableProducts[8] = chickenPizzaProducts[18];
            availableProducts[9] = chickenPizzaProducts[21];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            // Veges level 2: each pick moves one entry along within its group of three.
            availableProducts[17] = chickenPizzaProducts[4];
            availableProducts[25] = chickenPizzaProducts[7];
            availableProducts[5] = chickenPizzaProducts[10];
            availableProducts[6] = chickenPizzaProducts[13];
            availableProducts[7] = chickenPizzaProducts[16];
            availableProducts[8] = chickenPizzaProducts[19];
            availableProducts[9] = chickenPizzaProducts[22];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            // Veges level 3: the last entry of each group, from 5 up to 23.
            availableProducts[17] = chickenPizzaProducts[5];
            availableProducts[25] = chickenPizzaProducts[8];
            availableProducts[5] = chickenPizzaProducts[11];
            availableProducts[6] = chickenPizzaProducts[14];
            availableProducts[7] = chickenPizzaProducts[17];
            availableProducts[8] = chickenPizzaProducts[20];
            availableProducts[9] = chickenPizzaProducts[23];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 2 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            // Chicken level 2 also sets each chosen object's sprite to stage 1, and level 3 uses
            // stage 2. These writes change the referenced objects, which every customer's table
            // points to.
            availableProducts[17] = chickenPizzaProducts[3];
            availableProducts[17].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[3].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[25] = chickenPizzaProducts[6];
            availableProducts[25].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[6].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[5] = chickenPizzaProducts[9];
            availableProducts[5].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[9].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[6] = chickenPizzaProducts[12];
            availableProducts[6].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[12].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[7] = chickenPizzaProducts[15];
            availableProducts[7].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[15].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[8] = chickenPizzaProducts[18];
            availableProducts[8].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[18].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[9] = chickenPizzaProducts[21];
            availableProducts[9].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[21].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[17] = chickenPizzaProducts[4];
            availableProducts[17].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[4].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[25] = chickenPizzaProducts[7];
            availableProducts[25].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[7].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[5] = chickenPizzaProducts[10];
            availableProducts[5].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[10].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[6] = chickenPizzaProducts[13];
            availableProducts[6].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[13].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[7] = chickenPizzaProducts[16];
            availableProducts[7].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[16].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[8] = chickenPizzaProducts[19];
            availableProducts[8].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[19].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[9] = chickenPizzaProducts[22];
            availableProducts[9].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[22].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[17] = chickenPizzaProducts[5];
            availableProducts[17].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[5].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[25] = chickenPizzaProducts[8];
            availableProducts[25].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[8].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[5] = chickenPizzaProducts[11];
            availableProducts[5].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[11].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[6] = chickenPizzaProducts[14];
            availableProducts[6].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[14].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[7] = chickenPizzaProducts[17];
            availableProducts[7].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[17].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[8] = chickenPizzaProducts[20];
            availableProducts[8].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[20].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[9] = chickenPizzaProducts[23];
            availableProducts[9].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[23].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 3 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            // Chicken level 3 keeps the same entries as levels 1 and 2 and only switches the
            // sprite to stage 2.
            availableProducts[17] = chickenPizzaProducts[3];
            availableProducts[17].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[3].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[25] = chickenPizzaProducts[6];
            availableProducts[25].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[6].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[5] = chickenPizzaProducts[9];
            availableProducts[5].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[9].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[6] = chickenPizzaProducts[12];
            availableProducts[6].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[12].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[7] = chickenPizzaProducts[15];
            availableProducts[7].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[15].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[8] = chickenPizzaProducts[18];
            availableProducts[8].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[18].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[9] = chickenPizzaProducts[21];
            availableProducts[9].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[21].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[17] = chickenPizzaProducts[4];
            availableProducts[17].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[4].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[25] = chickenPizzaProducts[7];
            availableProducts[25].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[7].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[5] = chickenPizzaProducts[10];
            availableProducts[5].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[10].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[6] = chickenPizzaProducts[13];
            availableProducts[6].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[13].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[7] = chickenPizzaProducts[16];
            availableProducts[7].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[16].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[8] = chickenPizzaProducts[19];
            availableProducts[8].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[19].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[9] = chickenPizzaProducts[22];
            availableProducts[9].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[22].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("03_Chicken_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[17] = chickenPizzaProducts[5];
            availableProducts[17].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[5].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[25] = chickenPizzaProducts[8];
            availableProducts[25].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[8].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[5] = chickenPizzaProducts[11];
            availableProducts[5].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[11].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[6] = chickenPizzaProducts[14];
            availableProducts[6].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[14].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[7] = chickenPizzaProducts[17];
            availableProducts[7].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[17].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[8] = chickenPizzaProducts[20];
            availableProducts[8].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[20].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[9] = chickenPizzaProducts[23];
            availableProducts[9].GetComponent<SpriteRenderer>().sprite = chickenPizzaProducts[23].GetComponent<TheProductController>().donutProductStages[2];
        }

        if (PlayerPrefs.GetInt("04_PSausage_Level") == 1 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            // Sausage variants go to slots 10 to 16, with the same offsets as the chicken ones.
            availableProducts[10] = sausagePizzaProducts[3];
            // Sausage variants keep the entry rule of the chicken block: veges level 1 uses
            // entries 3, 6, 9 up to 21.
            availableProducts[11] = sausagePizzaProducts[6];
            availableProducts[12] = sausagePizzaProducts[9];
            availableProducts[13] = sausagePizzaProducts[12];
            availableProducts[14] = sausagePizzaProducts[15];
            availableProducts[15] = sausagePizzaProducts[18];
            availableProducts[16] = sausagePizzaProducts[21];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            // Veges level 2 shifts each sausage pick by one entry: 4, 7, 10 up to 22.
            availableProducts[10] = sausagePizzaProducts[4];
            availableProducts[11] = sausagePizzaProducts[7];
            availableProducts[12] = sausagePizzaProducts[10];
            availableProducts[13] = sausagePizzaProducts[13];
            availableProducts[14] = sausagePizzaProducts[16];
            availableProducts[15] = sausagePizzaProducts[19];
            availableProducts[16] = sausagePizzaProducts[22];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[10] = sausagePizzaProducts[5];
            availableProducts[11] = sausagePizzaProducts[8];
            availableProducts[12] = sausagePizzaProducts[11];
            availableProducts[13] = sausagePizzaProducts[14];
            availableProducts[14] = sausagePizzaProducts[17];
            availableProducts[15] = sausagePizzaProducts[20];
            availableProducts[16] = sausagePizzaProducts[23];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 2 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            // As with chicken, sausage level 2 writes stage 1 and level 3 stage 2 into each chosen
            // object's sprite.
            availableProducts[10] = sausagePizzaProducts[3];
            availableProducts[10].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[3].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[11] = sausagePizzaProducts[6];
            availableProducts[11].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[6].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[12] = sausagePizzaProducts[9];
            availableProducts[12].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[9].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[13] = sausagePizzaProducts[12];
            availableProducts[13].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[12].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[14] = sausagePizzaProducts[15];
            availableProducts[14].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[15].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[15] = sausagePizzaProducts[18];
            availableProducts[15].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[18].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[16] = sausagePizzaProducts[21];
            availableProducts[16].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[21].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[10] = sausagePizzaProducts[4];
            availableProducts[10].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[4].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[11] = sausagePizzaProducts[7];
            availableProducts[11].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[7].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[12] = sausagePizzaProducts[10];
            availableProducts[12].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[10].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[13] = sausagePizzaProducts[13];
            availableProducts[13].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[13].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[14] = sausagePizzaProducts[16];
            availableProducts[14].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[16].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[15] = sausagePizzaProducts[19];
            availableProducts[15].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[19].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[16] = sausagePizzaProducts[22];
            availableProducts[16].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[22].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[10] = sausagePizzaProducts[5];
            availableProducts[10].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[5].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[11] = sausagePizzaProducts[8];
            availableProducts[11].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[8].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[12] = sausagePizzaProducts[11];
            availableProducts[12].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[11].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[13] = sausagePizzaProducts[14];
            availableProducts[13].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[14].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[14] = sausagePizzaProducts[17];
            availableProducts[14].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[17].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[15] = sausagePizzaProducts[20];
            availableProducts[15].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[20].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[16] = sausagePizzaProducts[23];
            availableProducts[16].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[23].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 3 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            availableProducts[10] = sausagePizzaProducts[3];
            availableProducts[10].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[3].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[11] = sausagePizzaProducts[6];
            availableProducts[11].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[6].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[12] = sausagePizzaProducts[9];
            availableProducts[12].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[9].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[13] = sausagePizzaProducts[12];
            availableProducts[13].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[12].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[14] = sausagePizzaProducts[15];
            availableProducts[14].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[15].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[15] = sausagePizzaProducts[18];
            availableProducts[15].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[18].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[16] = sausagePizzaProducts[21];
            availableProducts[16].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[21].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[10] = sausagePizzaProducts[4];
            availableProducts[10].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[4].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[11] = sausagePizzaProducts[7];
            availableProducts[11].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[7].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[12] = sausagePizzaProducts[10];
            availableProducts[12].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[10].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[13] = sausagePizzaProducts[13];
            availableProducts[13].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[13].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[14] = sausagePizzaProducts[16];
            availableProducts[14].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[16].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[15] = sausagePizzaProducts[19];
            availableProducts[15].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[19].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[16] = sausagePizzaProducts[22];
            availableProducts[16].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[22].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("04_PSausage_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[10] = sausagePizzaProducts[5];
            availableProducts[10].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[5].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[11] = sausagePizzaProducts[8];
            availableProducts[11].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[8].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[12] = sausagePizzaProducts[11];
            availableProducts[12].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[11].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[13] = sausagePizzaProducts[14];
            availableProducts[13].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[14].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[14] = sausagePizzaProducts[17];
            availableProducts[14].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[17].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[15] = sausagePizzaProducts[20];
            availableProducts[15].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[20].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[16] = sausagePizzaProducts[23];
            availableProducts[16].GetComponent<SpriteRenderer>().sprite = sausagePizzaProducts[23].GetComponent<TheProductController>().donutProductStages[2];
        }

        // Prowns variants fill slots 18 to 24 with the same entry rule: 3 + 3k + (veges level −
        // 1).
        if (PlayerPrefs.GetInt("05_Prowns_Level") == 1 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            availableProducts[18] = prownsPizzaProducts[3];
            availableProducts[19] = prownsPizzaProducts[6];
            availableProducts[20] = prownsPizzaProducts[9];
            availableProducts[21] = prownsPizzaProducts[12];
            availableProducts[22] = prownsPizzaProducts[15];
            availableProducts[23] = prownsPizzaProducts[18];
            availableProducts[24] = prownsPizzaProducts[21];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[18] = prownsPizzaProducts[4];
            availableProducts[19] = prownsPizzaProducts[7];
            availableProducts[20] = prownsPizzaProducts[10];
            availableProducts[21] = prownsPizzaProducts[13];
            availableProducts[22] = prownsPizzaProducts[16];
            availableProducts[23] = prownsPizzaProducts[19];
            availableProducts[24] = prownsPizzaProducts[22];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[18] = prownsPizzaProducts[5];
            availableProducts[19] = prownsPizzaProducts[8];
            availableProducts[20] = prownsPizzaProducts[11];
            availableProducts[21] = prownsPizzaProducts[14];
            availableProducts[22] = prownsPizzaProducts[17];
            availableProducts[23] = prownsPizzaProducts[20];
            availableProducts[24] = prownsPizzaProducts[23];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 2 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            // Prowns level 2 writes sprite stage 1 on each chosen object; level 3 below writes
            // stage 2.
            availableProducts[18] = prownsPizzaProducts[3];
            availableProducts[18].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[3].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[19] = prownsPizzaProducts[6];
            availableProducts[19].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[6].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[20] = prownsPizzaProducts[9];
            availableProducts[20].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[9].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[21] = prownsPizzaProducts[12];
            availableProducts[21].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[12].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[22] = prownsPizzaProducts[15];
            availableProducts[22].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[15].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[23] = prownsPizzaProducts[18];
            availableProducts[23].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[18].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[24] = prownsPizzaProducts[21];
            availableProducts[24].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[21].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[18] = prownsPizzaProducts[4];
            availableProducts[18].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[4].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[19] = prownsPizzaProducts[7];
            availableProducts[19].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[7].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[20] = prownsPizzaProducts[10];
            availableProducts[20].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[10].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[21] = prownsPizzaProducts[13];
            availableProducts[21].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[13].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[22] = prownsPizzaProducts[16];
            availableProducts[22].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[16].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[23] = prownsPizzaProducts[19];
            availableProducts[23].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[19].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[24] = prownsPizzaProducts[22];
            availableProducts[24].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[22].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[18] = prownsPizzaProducts[5];
            availableProducts[18].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[5].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[19] = prownsPizzaProducts[8];
            availableProducts[19].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[8].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[20] = prownsPizzaProducts[11];
            availableProducts[20].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[11].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[21] = prownsPizzaProducts[14];
            availableProducts[21].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[14].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[22] = prownsPizzaProducts[17];
            availableProducts[22].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[17].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[23] = prownsPizzaProducts[20];
            availableProducts[23].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[20].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[24] = prownsPizzaProducts[23];
            availableProducts[24].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[23].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 3 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            availableProducts[18] = prownsPizzaProducts[3];
            availableProducts[18].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[3].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[19] = prownsPizzaProducts[6];
            availableProducts[19].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[6].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[20] = prownsPizzaProducts[9];
            availableProducts[20].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[9].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[21] = prownsPizzaProducts[12];
            availableProducts[21].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[12].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[22] = prownsPizzaProducts[15];
            availableProducts[22].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[15].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[23] = prownsPizzaProducts[18];
            availableProducts[23].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[18].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[24] = prownsPizzaProducts[21];
            availableProducts[24].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[21].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[18] = prownsPizzaProducts[4];
            availableProducts[18].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[4].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[19] = prownsPizzaProducts[7];
            availableProducts[19].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[7].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[20] = prownsPizzaProducts[10];
            availableProducts[20].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[10].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[21] = prownsPizzaProducts[13];
            availableProducts[21].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[13].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[22] = prownsPizzaProducts[16];
            availableProducts[22].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[16].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[23] = prownsPizzaProducts[19];
            availableProducts[23].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[19].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[24] = prownsPizzaProducts[22];
            availableProducts[24].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[22].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("05_Prowns_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[18] = prownsPizzaProducts[5];
            availableProducts[18].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[5].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[19] = prownsPizzaProducts[8];
            availableProducts[19].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[8].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[20] = prownsPizzaProducts[11];
            availableProducts[20].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[11].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[21] = prownsPizzaProducts[14];
            availableProducts[21].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[14].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[22] = prownsPizzaProducts[17];
            availableProducts[22].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[17].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[23] = prownsPizzaProducts[20];
            availableProducts[23].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[20].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[24] = prownsPizzaProducts[23];
            availableProducts[24].GetComponent<SpriteRenderer>().sprite = prownsPizzaProducts[23].GetComponent<TheProductController>().donutProductStages[2];
        }

        // Meat variants fill slots 26 to 32 by the same rule. With the other blocks this covers
        // slots 5 to 32, all inside the 33 slots PizzaGame unlocks from level 39.
        if (PlayerPrefs.GetInt("06_Meat_Level") == 1 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            availableProducts[26] = meatPizzaProducts[3];
            availableProducts[27] = meatPizzaProducts[6];
            availableProducts[28] = meatPizzaProducts[9];
            availableProducts[29] = meatPizzaProducts[12];
            availableProducts[30] = meatPizzaProducts[15];
            availableProducts[31] = meatPizzaProducts[18];
            availableProducts[32] = meatPizzaProducts[21];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[26] = meatPizzaProducts[4];
            availableProducts[27] = meatPizzaProducts[7];
            availableProducts[28] = meatPizzaProducts[10];
            availableProducts[29] = meatPizzaProducts[13];
            availableProducts[30] = meatPizzaProducts[16];
            availableProducts[31] = meatPizzaProducts[19];
            availableProducts[32] = meatPizzaProducts[22];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 1 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[26] = meatPizzaProducts[5];
            availableProducts[27] = meatPizzaProducts[8];
            availableProducts[28] = meatPizzaProducts[11];
            availableProducts[29] = meatPizzaProducts[14];
            availableProducts[30] = meatPizzaProducts[17];
            availableProducts[31] = meatPizzaProducts[20];
            availableProducts[32] = meatPizzaProducts[23];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 2 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            // Meat level 2 writes sprite stage 1, and level 3 stage 2.
            availableProducts[26] = meatPizzaProducts[3];
            availableProducts[26].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[3].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[27] = meatPizzaProducts[6];
            availableProducts[27].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[6].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[28] = meatPizzaProducts[9];
            availableProducts[28].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[9].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[29] = meatPizzaProducts[12];
            availableProducts[29].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[12].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[30] = meatPizzaProducts[15];
            availableProducts[30].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[15].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[31] = meatPizzaProducts[18];
            availableProducts[31].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[18].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[32] = meatPizzaProducts[21];
            availableProducts[32].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[21].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[26] = meatPizzaProducts[4];
            availableProducts[26].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[4].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[27] = meatPizzaProducts[7];
            availableProducts[27].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[7].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[28] = meatPizzaProducts[10];
            availableProducts[28].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[10].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[29] = meatPizzaProducts[13];
            availableProducts[29].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[13].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[30] = meatPizzaProducts[16];
            availableProducts[30].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[16].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[31] = meatPizzaProducts[19];
            availableProducts[31].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[19].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[32] = meatPizzaProducts[22];
            availableProducts[32].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[22].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 2 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[26] = meatPizzaProducts[5];
            availableProducts[26].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[5].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[27] = meatPizzaProducts[8];
            availableProducts[27].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[8].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[28] = meatPizzaProducts[11];
            availableProducts[28].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[11].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[29] = meatPizzaProducts[14];
            availableProducts[29].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[14].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[30] = meatPizzaProducts[17];
            availableProducts[30].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[17].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[31] = meatPizzaProducts[20];
            availableProducts[31].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[20].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[32] = meatPizzaProducts[23];
            availableProducts[32].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[23].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 3 && (PlayerPrefs.GetInt("07_Veges_Level", 0) == 0 || PlayerPrefs.GetInt("07_Veges_Level") == 1))
        {
            availableProducts[26] = meatPizzaProducts[3];
            availableProducts[26].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[3].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[27] = meatPizzaProducts[6];
            availableProducts[27].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[6].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[28] = meatPizzaProducts[9];
            availableProducts[28].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[9].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[29] = meatPizzaProducts[12];
            availableProducts[29].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[12].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[30] = meatPizzaProducts[15];
            availableProducts[30].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[15].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[31] = meatPizzaProducts[18];
            availableProducts[31].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[18].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[32] = meatPizzaProducts[21];
            availableProducts[32].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[21].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 2)
        {
            availableProducts[26] = meatPizzaProducts[4];
            availableProducts[26].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[4].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[27] = meatPizzaProducts[7];
            availableProducts[27].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[7].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[28] = meatPizzaProducts[10];
            availableProducts[28].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[10].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[29] = meatPizzaProducts[13];
            availableProducts[29].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[13].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[30] = meatPizzaProducts[16];
            availableProducts[30].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[16].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[31] = meatPizzaProducts[19];
            availableProducts[31].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[19].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[32] = meatPizzaProducts[22];
            availableProducts[32].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[22].GetComponent<TheProductController>().donutProductStages[2];
        }
        else if (PlayerPrefs.GetInt("06_Meat_Level") == 3 && PlayerPrefs.GetInt("07_Veges_Level") == 3)
        {
            availableProducts[26] = meatPizzaProducts[5];
            availableProducts[26].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[5].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[27] = meatPizzaProducts[8];
            availableProducts[27].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[8].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[28] = meatPizzaProducts[11];
            availableProducts[28].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[11].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[29] = meatPizzaProducts[14];
            availableProducts[29].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[14].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[30] = meatPizzaProducts[17];
            availableProducts[30].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[17].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[31] = meatPizzaProducts[20];
            availableProducts[31].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[20].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[32] = meatPizzaProducts[23];
            availableProducts[32].GetComponent<SpriteRenderer>().sprite = meatPizzaProducts[23].GetComponent<TheProductController>().donutProductStages[2];
        }

        // Soft drinks are placed in slots 33 to 35 at every handled level; a missing level reads
        // as 1. Level 1 writes no sprite.
        if (PlayerPrefs.GetInt("11_SoftDrink_Level", 1) == 1)
        {
            availableProducts[33] = softDrinkProducts[0];
            availableProducts[34] = softDrinkProducts[1];
            availableProducts[35] = softDrinkProducts[2];
        }
        else if (PlayerPrefs.GetInt("11_SoftDrink_Level", 1) == 2)
        {
            // Soft drink level 2 sets stage 1 on all three drink objects.
            availableProducts[33] = softDrinkProducts[0];
            availableProducts[33].GetComponent<SpriteRenderer>().sprite = softDrinkProducts[0].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[34] = softDrinkProducts[1];
            availableProducts[34].GetComponent<SpriteRenderer>().sprite = softDrinkProducts[1].GetComponent<TheProductController>().donutProductStages[1];
            availableProducts[35] = softDrinkProducts[2];
            availableProducts[35].GetComponent<SpriteRenderer>().sprite = softDrinkProducts[2].GetComponent<TheProductController>().donutProductStages[1];
        }
        else if (PlayerPrefs.GetInt("11_SoftDrink_Level", 1) == 3)
        {
            // Soft drink level 3 sets stage 2 on all three.
            availableProducts[33] = softDrinkProducts[0];
            availableProducts[33].GetComponent<SpriteRenderer>().sprite = softDrinkProducts[0].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[34] = softDrinkProducts[1];
            availableProducts[34].GetComponent<SpriteRenderer>().sprite = softDrinkProducts[1].GetComponent<TheProductController>().donutProductStages[2];
            availableProducts[35] = softDrinkProducts[2];
            availableProducts[35].GetComponent<SpriteRenderer>().sprite = softDrinkProducts[2].GetComponent<TheProductController>().donutProductStages[2];
        }
    }

    /// <summary>
    /// Decides how many items the order has from the level. In levels that need more dishes than
    /// customers, it caps the number of single-item orders through the shared
    /// TheGameController.sCount so that the dish target stays reachable.
    /// </summary>
    void OrderSize()
    {
        // Levels up to 4 always get one item.
        if (TheLevelManager.currentLevel <= 4)
        {
            orderSize = 1;
        }
        else if (TheLevelManager.currentLevel > 4 && TheLevelManager.currentLevel <= 10)
        {
            // Special case for main goal ID 3 with level condition ID 2 and more target dishes
            // than customers: single orders are counted, and once more than temp have been issued,
            // any further single draw is raised to 2.
            if ((TheLevelManager._mainGoals_ID == 3) && (TheLevelManager._levelCondition_ID == 2) && (TheLevelManager.targetDishes > TheLevelManager._targetCustomers))
            {
                // Extra dishes the level needs beyond one per customer. For example, with 12
                // target dishes and 8 target customers this gives 4, and the second assignment turns
                // it into 8 - 4 = 4.
                float temp = TheLevelManager.targetDishes - TheLevelManager._targetCustomers;
                temp = TheLevelManager._targetCustomers - temp;
                // Random.Range with ints excludes the upper bound, so this picks 1 or 2.
                orderSize = Random.Range(1, 3);
                if (orderSize == 1)
                {
                    TheGameController.sCount++;

                    // With the example above, temp is 4. The first four single draws stay at 1 and
                    // the fifth and later become 2, so eight customers bring at least 4 × 1 + 4 ×
                    // 2 = 12 dishes, as long as sCount counts from zero for the level.
                    if (TheGameController.sCount > temp)
                    {
                        orderSize = 2;
                    }
                }
            }
            else
            {
                // Without the dish condition, 1 or 2 items with equal chance and no counting.
                orderSize = Random.Range(1, 3);
            }

        }
        else
        {

            // Above level 10 the cap applies whenever dishes exceed customers, with no goal check,
            // and orders range from 1 to 3.
            if (TheLevelManager.targetDishes > TheLevelManager._targetCustomers)
            {
                float temp = TheLevelManager.targetDishes - TheLevelManager._targetCustomers;
                temp = TheLevelManager._targetCustomers - temp;
                // Upper bound 4 is excluded, so 1, 2 or 3.
                orderSize = Random.Range(1, 4);
            if (orderSize == 1)
            {
                // Only draws of 1 advance the shared count; larger orders leave it unchanged.
                TheGameController.sCount++;

                if (TheGameController.sCount > temp)
                {
                    // A capped single draw becomes 2 or 3 instead of a fixed 2.
                    orderSize = Random.Range(2, 4);
                }
            }

            }
            else
            {
                // Otherwise 1, 2 or 3 with equal chance.
                orderSize = Random.Range(1, 4);
            }


        }
    }

    /// <summary>
    /// Builds the order. It refreshes the slot table for the active scene, lays out one icon
    /// position per item around framePosition, draws a slot for each item (with forced picks for
    /// tutorials and a drink chance in PizzaGame), and spawns a scaled copy of each ordered object
    /// under customerFrame.
    /// </summary>
    void CustomerOrders()
    {
        // The slot table has to be filled before any slot is drawn, since the spawn step
        // instantiates availableProducts at the drawn slot.
        if (SceneManager.GetActiveScene().name == "BurgerGame")
        {
            ProductLevel();
        }
        else if (SceneManager.GetActiveScene().name == "DonutGame")
        {
            DonutProductLevel();
        }
        else if (SceneManager.GetActiveScene().name == "PizzaGame")
        {
            PizzaProductLevel();
        }

        //////// Orders Positions /////
        orderPosition = new UnityEngine.Vector3[orderSize];

        if (SceneManager.GetActiveScene().name == "BurgerGame")
        {
            // BurgerGame stacks icons vertically on framePosition: one item sits on it, two sit
            // 0.4 above and 0.45 below, and three at −0.7, 0 and +0.7.
            switch (orderSize)
            {
                case 1:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x, framePosition.transform.position.y, framePosition.transform.position.z);
                    break;
                case 2:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x, framePosition.transform.position.y + 0.4f, framePosition.transform.position.z);
                    orderPosition[1] = new Vector3(framePosition.transform.position.x, framePosition.transform.position.y - 0.45f, framePosition.transform.position.z);
                    break;
                case 3:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x, framePosition.transform.position.y - 0.7f, framePosition.transform.position.z);
                    orderPosition[1] = new Vector3(framePosition.transform.position.x, framePosition.transform.position.y, framePosition.transform.position.z);
                    orderPosition[2] = new Vector3(framePosition.transform.position.x, framePosition.transform.position.y + 0.7f, framePosition.transform.position.z);
                    break;
            }
        }
        else if (SceneManager.GetActiveScene().name == "DonutGame")
        {
            // DonutGame and PizzaGame use the same layout as each other, shifted 0.02 left, with
            // +0.47 and −0.52 for two items and −0.82, 0 and +0.82 for three.
            switch (orderSize)
            {
                case 1:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y, framePosition.transform.position.z);
                    break;
                case 2:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y + 0.47f, framePosition.transform.position.z);
                    orderPosition[1] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y - 0.52f, framePosition.transform.position.z);
                    break;
                case 3:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y - 0.82f, framePosition.transform.position.z);
                    orderPosition[1] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y, framePosition.transform.position.z);
                    orderPosition[2] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y + 0.82f, framePosition.transform.position.z);
                    break;
            }
        }
        else if (SceneManager.GetActiveScene().name == "PizzaGame")
        {
            switch (orderSize)
            {
                case 1:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y, framePosition.transform.position.z);
                    break;
                case 2:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y + 0.47f, framePosition.transform.position.z);
                    orderPosition[1] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y - 0.52f, framePosition.transform.position.z);
                    break;
                case 3:
                    orderPosition[0] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y - 0.82f, framePosition.transform.position.z);
                    orderPosition[1] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y, framePosition.transform.position.z);
                    orderPosition[2] = new Vector3(framePosition.transform.position.x - 0.02f, framePosition.transform.position.y + 0.82f, framePosition.transform.position.z);
                    break;
            }
        }

        // Each pass draws one slot, appends it to customerOrders and spawns icon i at
        // orderPosition[i], so the list and the icons line up by index.
        for (int i = 0; i < orderSize; i++)
        {
            int randomIndex = 0;
            // Burger tutorial: on level 1, while neither GameTutorial nor BurgerTutorial reads
            // "Done", the item is slot 0 and BurgerTutorial is marked "Done". Items drawn after
            // that, while CokeTutorial is not "Done", get slot 1; this method never sets
            // CokeTutorial.
            if ((SceneManager.GetActiveScene().name == "BurgerGame") && (TheLevelManager.currentLevel == 1) && (PlayerPrefs.GetString("GameTutorial") != "Done") && (PlayerPrefs.GetString("BurgerTutorial") != "Done"))
            {
                customerOrders.Add(0);
                PlayerPrefs.SetString("BurgerTutorial", "Done");
            }
            else if ((SceneManager.GetActiveScene().name == "BurgerGame") && (TheLevelManager.currentLevel == 1) && (PlayerPrefs.GetString("GameTutorial") != "Done") && (PlayerPrefs.GetString("CokeTutorial") != "Done"))
            {
                customerOrders.Add(1);
            }
            else if ((SceneManager.GetActiveScene().name == "DonutGame") && (TheLevelManager.currentLevel == 45) && (PlayerPrefs.GetString("DonutGameTutorial_Shaker") != "Done"))
            {
                customerOrders.Add(7);
                PlayerPrefs.SetString("DonutGameTutorial_Shaker", "Done");
            }
            else if (SceneManager.GetActiveScene().name == "PizzaGame")
            {
                // PizzaGame: a draw of 0 to 29 out of 0 to 99, a 30 percent chance, orders a drink
                // from slot 33 up to 32 + the dispenser level. Dispenser level 1 allows only slot
                // 33 and level 3 allows 33 to 35; any other draw picks a pizza slot below
                // unlockedProductLength.
                int randomIndex1 = UnityEngine.Random.Range(0, 100);

                if (randomIndex1 < 30)
                {
                    randomIndex = UnityEngine.Random.Range(33, (33 + PlayerPrefs.GetInt("10_Dispenser_Level", 1)));
                }
                else
                {
                    randomIndex = Random.Range(0, unlockedProductLength);
                }

                customerOrders.Add(randomIndex);

            }
            else
            {
                // Every other case draws uniformly from slots 0 to unlockedProductLength − 1.
                randomIndex = Random.Range(0, unlockedProductLength);
                customerOrders.Add(randomIndex);
            }



            if (SceneManager.GetActiveScene().name == "BurgerGame")
            {
                // BurgerGame icons are meshes: rotated (90, 180, 0), put on the Table&Customer
                // sorting layer and given the frame's sortingOrder plus one so they draw over the
                // frame.
                productImage = Instantiate(availableProducts[customerOrders[i]], orderPosition[i], Quaternion.Euler(90, 180, 0));
                productImage.GetComponent<MeshRenderer>().sortingLayerName = "Table&Customer";
                productImage.GetComponent<MeshRenderer>().sortingOrder = customerFrame.GetComponent<MeshRenderer>().sortingOrder + 1;

                // Slots 0 and 2 show material stage 1, and every other slot shows its last stage.
                // With four stages, for example, slot 1 shows stage 3.
                int lastStageIndex = productImage.GetComponent<TheProductController>().productStages.Length - 1;
                if (customerOrders[i] == 0)
                {
                    lastMaterial = productImage.GetComponent<TheProductController>().productStages[1];
                }
                else if (customerOrders[i] == 2)
                {
                    lastMaterial = productImage.GetComponent<TheProductController>().productStages[1];
                }
                else
                {
                    lastMaterial = productImage.GetComponent<TheProductController>().productStages[lastStageIndex];
                }
                productImage.GetComponent<Renderer>().material = lastMaterial;

                // Overwritten on each pass, so only the last item's productID remains.
                customerProdId = productImage.GetComponent<TheProductController>().productID;

                // Scale is set before parenting. Assigning transform.parent keeps the world
                // position and scale, so the icon stays at 0.7 in world terms under the frame.
                productImage.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

                productImage.transform.parent = customerFrame.transform;


            }
            else if (SceneManager.GetActiveScene().name == "DonutGame")
            {
                // DonutGame icons are sprites cloned from the referenced objects as
                // DonutProductLevel left them, so the clone shows the stage written there;
                // needProcess is switched off on the clone.
                productImage = Instantiate(availableProducts[customerOrders[i]], orderPosition[i], Quaternion.Euler(0, 0, 0));
                productImage.GetComponent<TheProductController>().needProcess = false;
                productImage.GetComponent<SpriteRenderer>().sortingLayerName = "Table&Customer";
                // The sprite takes its sortingOrder from the frame's MeshRenderer, plus one.
                productImage.GetComponent<SpriteRenderer>().sortingOrder = customerFrame.GetComponent<MeshRenderer>().sortingOrder + 1;

                customerProdId = productImage.GetComponent<TheProductController>().productID;

                // Slots 5 and above are the shake slots, so shakes get the larger scale.
                if (customerOrders[i] >= 5)
                {
                    productImage.transform.localScale = new Vector3(0.341275f, 0.341275160f, 1);
                }
                else
                {
                    productImage.transform.localScale = new Vector3(0.26021093f, 0.26021102f, 1);
                }

                productImage.transform.parent = customerFrame.transform;

            }
            else if (SceneManager.GetActiveScene().name == "PizzaGame")
            {
                // PizzaGame icons follow the donut path but use one uniform scale for every slot,
                // drink slots included.
                productImage = Instantiate(availableProducts[customerOrders[i]], orderPosition[i], Quaternion.Euler(0, 0, 0));
                productImage.GetComponent<TheProductController>().needProcess = false;
                productImage.GetComponent<SpriteRenderer>().sortingLayerName = "Table&Customer";
                productImage.GetComponent<SpriteRenderer>().sortingOrder = customerFrame.GetComponent<MeshRenderer>().sortingOrder + 1;

               productImage.transform.localScale = new Vector3(0.3976083f, 0.3976082f, 1f);

                productImage.transform.parent = customerFrame.transform;


                customerProdId = productImage.GetComponent<TheProductController>().productID;

            }
        }
    }
    
    /// <summary>
    /// Walks the customer right each frame with a vertical bob until it reaches destination.x, then
    /// seats it: it snaps the height, retags the object Customer, shows the order frame and bar,
    /// starts the seated animation and records the bar state for FullWatingBar.
    /// </summary>
    IEnumerator goToSeat()
    {
        timeVariance = Random.value;
        while (!isOnSeat)
        {
            // x grows by speed × deltaTime, 3 units a second at the default, while y =
            // startingPosition.y + 1 + sin((Time.time + phase) × 10) / 8 bobs 0.125 above and
            // below.
            transform.position = new Vector3(transform.position.x + Time.deltaTime * speed, startingPosition.y + 1 + Mathf.Sin((Time.time + timeVariance) * 10) / 8, transform.position.z);                       
            
            // Only x is compared, and the check comes after the move, so the frame that crosses
            // the destination also seats the customer.
            if (transform.position.x >= destination.x)
            {
                // The order pop plays once, on the arrival frame.
                gameSoundController.GetComponent<GameSoundController>().CustomerOrderPopSound();
                isOnSeat = true;
                // The height snaps to 1.4 whatever startingPosition was, and x keeps any overshoot
                // past the destination.
                transform.position = new Vector3(transform.position.x, 1.4f, transform.position.z);
                // The Customer tag lasts while the customer waits; waitingBar and Leave set it
                // back to Peoples.
                gameObject.tag = "Customer";
                // Update sees this flag on its next run and starts waitingBar once.
                waitingBarFlag = true;
                customerFrame.SetActive(true);
                waitingBarBG.SetActive(true);
                waitingBarUI.SetActive(true);

                if (TheBoostActivator.isStereoActive)
                {
                    // Under the stereo boost the bar starts in the boost colour that waitingBar
                    // also uses while more than half the wait remains.
                    waitingBarUI.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(0f, 0.69803923f, 0.9647059f, 1f));
                }
                // Start stays true while seated; Leave and FuncAnim's callers depend on Leave
                // setting it false before the exit triggers.
                characterAnimation.SetBool("Start", true);

                // The snapshot is taken after Init and any boost, so FullWatingBar refills to the
                // full, boosted wait.
                tempWaitingBarScale = waitingBarUI.transform.localScale;
                tempWaitingBarPosition = waitingBarUI.transform.position;
                tempWaitingTime = currentcustomerWaitingTime;

                // The coroutine ends here; isOnSeat is now true, so it would not loop again
                // anyway.
                yield break;
            }

            // yield return 0 waits one frame.
            yield return 0;

        }

    }

    /// <summary>
    /// Starts the countdown once per seating and, while a reward is in flight, advances it each
    /// frame.
    /// </summary>
    void Update()
    {
        if (waitingBarFlag)
        {
            // waitingBar clears the flag before its first yield, so only one countdown runs.
            StartCoroutine(waitingBar());
        }

        if (isCorrect)
        {
            // AnimateCoin runs each frame until it clears isCorrect on arrival at coinScore.
            AnimateCoin();
        }
    }

    /// <summary>
    /// Drains the wait bar in real time. Each frame it lowers the remaining time, shrinks and
    /// lowers the bar so that it empties over customerWaitDuration, and sets colour and mood from
    /// the remaining fraction. When time runs out it starts the angry leave unless the customer is
    /// already leaving.
    /// </summary>
    IEnumerator waitingBar()
    {
        waitingBarFlag = false;


        // The loop keeps running after the order is finished or the bar is hidden, until the time
        // reaches zero.
        while (currentcustomerWaitingTime > 0)
        {
            currentcustomerWaitingTime = currentcustomerWaitingTime - Time.deltaTime;
            // Over a full wait the y scale falls by 0.980 and the position by 0.557 in BurgerGame,
            // and by 0.950 and 0.657 elsewhere. With a 30 s wait and 0.02 s frames, the BurgerGame
            // scale drops about 0.00065 per frame.
            if (SceneManager.GetActiveScene().name == "BurgerGame")
            {
                    waitingBarUI.transform.localScale = new Vector3(waitingBarUI.transform.localScale.x, waitingBarUI.transform.localScale.y - 0.980f / customerWaitDuration * Time.deltaTime, waitingBarUI.transform.localScale.z);
                    waitingBarUI.transform.position = new Vector3(waitingBarUI.transform.position.x, waitingBarUI.transform.position.y - 0.557f / customerWaitDuration * Time.deltaTime, waitingBarUI.transform.position.z);   
            }
            else
            {
                waitingBarUI.transform.localScale = new Vector3(waitingBarUI.transform.localScale.x, waitingBarUI.transform.localScale.y - 0.950f / customerWaitDuration * Time.deltaTime, waitingBarUI.transform.localScale.z);
                waitingBarUI.transform.position = new Vector3(waitingBarUI.transform.position.x, waitingBarUI.transform.position.y - 0.657f / customerWaitDuration * Time.deltaTime, waitingBarUI.transform.position.z);
            }

            // Bands with a 30 s wait: above 15 s the normal or boost colour, 7.5 to 15 s yellow
            // and sad, below 6 s red and angry. Between 6 and 7.5 s no branch matches, so the bar
            // stays yellow.
            if (currentcustomerWaitingTime <= customerWaitDuration / 2 && currentcustomerWaitingTime >= customerWaitDuration / 4)
            {
                // Each mood trigger fires once until CorrectOrder clears its flag, while the
                // colour is set every frame; the like chance is lost at the first mood drop.
                if (sadBool == false)
                {
                    characterAnimation.SetTrigger("Sad");
                    sadBool = true;

                    isLikeChanceAlive = false;
                    likeThumb.SetActive(false);
                }
                waitingBarUI.GetComponent<MeshRenderer>().material.SetColor("_Color", Color.yellow);
            }
            else if (currentcustomerWaitingTime < customerWaitDuration / 5)
            {
                // Reaching angry clears the like chance too, in case the sad band was skipped, for
                // example after a refill.
                if (angryBool == false)
                {
                    characterAnimation.SetTrigger("Angry");
                    angryBool = true;

                    isLikeChanceAlive = false;
                    likeThumb.SetActive(false);
                }
                waitingBarUI.GetComponent<MeshRenderer>().material.SetColor("_Color", Color.red);

            }
            else if (currentcustomerWaitingTime > customerWaitDuration / 2)
            {
                // Above half the wait the bar shows the boost colour under the stereo boost and
                // the normal colour otherwise.
                if (TheBoostActivator.isStereoActive)
                {
                    waitingBarUI.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(0f, 0.69803923f, 0.9647059f, 1f));
                }
                else
                {
                    waitingBarUI.GetComponent<MeshRenderer>().material.SetColor("_Color", new Color(0.32941177f, 0.8f, 0.06666667f, 1f));
                }
            }

            // In the last 0.3 s the object drops the Customer tag and goes back to Peoples, ahead
            // of the leave.
            if (currentcustomerWaitingTime <= 0.3f)
            {
                gameObject.tag = "Peoples";
            }

            yield return 0;
        }

        // The loop only ends with time at or below zero, so this check mainly separates a customer
        // still waiting from one whose order was finished and who has isLeaving set.
        if ((currentcustomerWaitingTime <= 0f) && (isLeaving == false))
        {
            StartCoroutine(Leave("angry"));

            // Only levels with sub-goal ID 2 report a timed-out customer as a loss.
            if (TheLevelManager._subGoals_ID == 2)
            {
                systemController.GetComponent<TheMainUISystem>().CustomerLose();
            }

        }
    }

    /// <summary>
    /// Records one correctly served item. It plays a happy reaction chosen by how many items
    /// remained, lowers tempTotalOrders, and then either finishes the order (goal reports, reward
    /// icon, happy Leave) or destroys one matching icon from the frame.
    /// </summary>
    public void CorrectOrder(int id)
    {
        // The check uses the count before this item: 2 left plays HappyOne and 3 left HappyTwo,
        // and the last item gets HappyThree from Leave. Clearing the mood flags lets Sad and Angry
        // fire again later in the wait.
        if (tempTotalOrders == 2)
        {
            characterAnimation.SetTrigger("HappyOne");
            angryBool = false;
            sadBool = false;
        }
        else if (tempTotalOrders == 3)
        {
            characterAnimation.SetTrigger("HappyTwo");
            angryBool = false;
            sadBool = false;
        }

        tempTotalOrders--;
        bool alreadyFound = false;

        // Under main goal ID 3 every correct item spawns a dish image at the customer and stores
        // it in coinImg, replacing any earlier one; isCorrect, which drives AnimateCoin, is set
        // only for goals 1 and 2 below.
        if (TheLevelManager._mainGoals_ID == 3)
        {
            coinImg = Instantiate(dishImg, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
        }

        if (tempTotalOrders <= 0)
        {
            // Like levels report whether the like chance survived, then update the goal UI.
            if (TheLevelManager._mainGoals_ID == 2)
            {
                systemController.GetComponent<TheMainUISystem>().LikesCount(isLikeChanceAlive);
               
                systemController.GetComponent<TheMainUISystem>().MainGoalUI();
            }

            // Set before the reward and the happy Leave so the still-running waitingBar does not
            // also start an angry leave.
            isLeaving = true;
            if (TheLevelManager._mainGoals_ID == 1)
            {
                // Clones whichever object coinImg currently references and makes the clone the one
                // AnimateCoin animates and destroys.
                coinImg = Instantiate(coinImg, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                isCorrect = true;
            }
            else if (TheLevelManager._mainGoals_ID == 2)
            {
                // A customer who turned sad or angry still gets a like image spawned and animated,
                // but hidden, so nothing shows. These flags reflect moods since the last partial
                // serve, because partial serves clear them.
                if ((sadBool == true) || (angryBool == true))
                {
                    coinImg = Instantiate(likeImg, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                     coinImg.SetActive(false);
                }
                else
                {
                    coinImg = Instantiate(likeImg, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                }
                    isCorrect = true;
            }
            // A happy Leave does not walk the customer off; it only clears the customer from play
            // and plays the reaction.
            StartCoroutine(Leave("happy"));
        }
        else
        {

            // Not the last item: one icon whose productID matches is removed. The last item's icon
            // is never removed here; Leave hides the whole frame instead.
            foreach (Transform child in transform.GetChild(0).transform)
            {
                if ((child.tag == "Product") && (!alreadyFound) && (id == child.GetComponent<TheProductController>().productID))
                {
                    // Ids of 54 and above are checked against slots 33 to 35 only, and lower ids
                    // against slots 0 up to unlockedProductLength − 1. The icon is destroyed only
                    // if one of those slots holds that id.
                    if (id >= 54)
                    {
                        for (int y = 33; y < 36; y++)
                        {
                            if (availableProducts[y].GetComponent<TheProductController>().productID == id && !alreadyFound)
                            {
                                // Destroy takes effect after the frame, so the outer loop still
                                // visits this child; alreadyFound is what stops a second matching
                                // icon from being removed.
                                Destroy(child.gameObject);
                                alreadyFound = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int x = 0; x < unlockedProductLength; x++)
                        {
                            if (availableProducts[x].GetComponent<TheProductController>().productID == id && !alreadyFound)
                            {
                                Destroy(child.gameObject);
                                alreadyFound = true;
                                break;
                            }
                        }
                    }
                }
            }
        }


    }

    /// <summary>
    /// Runs each frame while isCorrect is set. It zooms the reward in coinImg once, then moves it
    /// toward coinScore, and on arrival destroys it and the first object tagged DishIcon.
    /// </summary>
    void AnimateCoin()
    {
        // ZoomCoin guards itself with isCoinZoomStarted, so calling it every frame starts the
        // zoom only once.
        StartCoroutine(ZoomCoin(coinImg));


        // isCoinZoomed is set by ZoomCoin only after both halves of the zoom, so the flight starts
        // from the reward's original scale.
        if (isCoinZoomed)
        {
            // MoveTowards works on x and y at 8 units a second; converting back to Vector3 sets
            // the reward's z to 0.
            coinImg.transform.position = Vector2.MoveTowards(coinImg.transform.position, coinScore.transform.position, 8 * Time.deltaTime);
            Vector2 coinImgPos = new Vector2(coinImg.transform.position.x, coinImg.transform.position.y);
            Vector2 coinScorePos = new Vector2(coinScore.transform.position.x, coinScore.transform.position.y);

            // MoveTowards lands exactly on the target once it is within one step, so this equality
            // ends the flight.
            if (coinImgPos == coinScorePos)
            {

                // Clearing isCorrect stops Update calling this method.
                isCorrect = false;
                Destroy(coinImg);
                // The first object tagged DishIcon is removed along with the reward.
                GameObject DishIcon = GameObject.FindGameObjectWithTag("DishIcon");
                Destroy(DishIcon);
            }

        }
    }


    /// <summary>
    /// Scales the object up to 2.7 times its size and back. Each half takes about 1/3 s at the rate
    /// of 3 per second, and afterwards isCoinZoomed releases the fly-to-score movement.
    /// </summary>
    IEnumerator ZoomCoin(GameObject _obj)
    {
        if (!isCoinZoomStarted)
        {
            // Set before the first yield, so the copies AnimateCoin starts on later frames exit at
            // once.
            isCoinZoomStarted = true;
            Vector3 startingScale = _obj.transform.localScale;
            // The peak is 2.7 times the scale the object had when the zoom started.
            Vector3 destinationScale = startingScale * 2.7f;

            float f = 0;
            // f rises by 3 × deltaTime, about 0.05 per frame at 60 frames a second, so each half
            // takes roughly 20 frames. SmoothStep clamps f at 1, so the last step lands exactly on
            // the target scale; only x and y are scaled.
            while (f <= 1)
            {
                f += Time.deltaTime * 3f;
                _obj.transform.localScale = new Vector3(Mathf.SmoothStep(startingScale.x, destinationScale.x, f), Mathf.SmoothStep(startingScale.y, destinationScale.y, f), _obj.transform.localScale.z);
                yield return 0;
            }
            float f2 = 0;
            // After the clamped last step the x scale equals the peak, so the shrink half runs and
            // then sets isCoinZoomed.
            if (_obj.transform.localScale.x >= destinationScale.x)
            {
                while (f2 <= 1)
                {
                    f2 += Time.deltaTime * 3f;
                    _obj.transform.localScale = new Vector3(Mathf.SmoothStep(destinationScale.x, startingScale.x, f2), Mathf.SmoothStep(destinationScale.y, startingScale.y, f2), _obj.transform.localScale.z);
                    yield return 0;
                }

                // This releases the fly-to-score movement in AnimateCoin.
                isCoinZoomed = true;

            }
            isCoinZoomStarted = true;
        }
    }


    /// <summary>
    /// Counts one served item and removes its slot from customerOrders, returning true once
    /// totalOrders reaches zero. totalOrders drops on every call, even when no icon or slot matches
    /// id.
    /// </summary>
    public bool GetOneProduct(int id)
    {
        totalOrders--;

        bool alreadyFound = false;

        // Looks for a tagged icon with this productID under the first child. Icons stay until
        // CorrectOrder destroys them, so a repeated item still finds one.
        foreach (Transform child in transform.GetChild(0).transform)
        {
            if (child.tag == "Product" && !alreadyFound && id == child.GetComponent<TheProductController>().productID && !alreadyFound)
            {
                // Same slot search as CorrectOrder: ids of 54 and above in slots 33 to 35, lower
                // ids in slots 0 to unlockedProductLength − 1.
                if (id >= 54)
                {
                    for (int y = 33; y < 36; y++)
                    {
                        if (availableProducts[y].GetComponent<TheProductController>().productID == id && !alreadyFound)
                        {
                            // List.Remove removes the first entry equal to the slot number, not
                            // the entry at that index: orders [2, 0, 2] with a match in slot 2
                            // become [0, 2].
                            customerOrders.Remove(y);
                            alreadyFound = true;
                            break;
                        }
                    }
                }
                else
                {
                    for (int x = 0; x < unlockedProductLength; x++)
                    {
                        if (availableProducts[x].GetComponent<TheProductController>().productID == id && !alreadyFound)
                        {
                            customerOrders.Remove(x);
                            alreadyFound = true;
                            break;
                        }
                    }
                }
            }
        }

        // Completion follows the count alone, so a 2-item order is done after any two calls.
        if (totalOrders <= 0)
        {
            isOrderDone = true;
        }
        else
        {
            isOrderDone = false;
        }

        return isOrderDone;
    }

    /// <summary>
    /// Returns whether id is the productID of any slot still in customerOrders, stopping at the
    /// first match.
    /// </summary>
    public bool CheckOrder(int id)
    {
        for (int i = 0; i < customerOrders.Count; i++)
        {
            // Slots are looked up in this customer's availableProducts, so the answer follows the
            // table as Init built it.
            if (id == availableProducts[customerOrders[i]].GetComponent<TheProductController>().productID)
            {
                isOrdered = true;
                break;
            }
            else
            {
                isOrdered = false;
            }
        }

        // With an empty list the loop never runs, and the result of the previous call (initially
        // false) is returned.
        return isOrdered;
    }



    /// <summary>
    /// Takes the customer out of play and, unless the mood is "happy", walks it off and destroys
    /// it. It first lowers its layers, updates the target UI, hides the frame and bar, removes it
    /// from the controller's lists and retags it Peoples; then it plays the mood's sound and
    /// animation once.
    /// </summary>
    IEnumerator Leave(string mood)
    {
        // Mode 1 drops 80 steps per customer at or below it. This runs while the customer is still
        // in currentCustomers, before it is removed below.
        SetCustomerLayers(1);

        systemController.GetComponent<TheMainUISystem>().TargetCustomerUI();
        customerFrame.SetActive(false);
        waitingBarBG.SetActive(false);
        waitingBarUI.SetActive(false);
        // Leaving both lists tells TheGameController that this customer no longer counts as
        // present or required.
        gameController.GetComponent<TheGameController>().currentCustomers.Remove(gameObject);
        gameController.GetComponent<TheGameController>().requiredCustomer.Remove(gameObject);
        gameObject.tag = "Peoples";

        // leaveBool stops a second angry call from replaying the sound and the Leave animation.
        // The 0.5 s wait lets the sad sound start before the animation switches.
        if ((leaveBool == false) && (mood == "angry"))
        {
            gameSoundController.GetComponent<GameSoundController>().CustomerSadSound();
            yield return new WaitForSeconds(0.5f);
            characterAnimation.SetBool("Start",false);
            characterAnimation.SetTrigger("Leave");
            leaveBool = true;
           
        }
        else if ((leaveBool == false) && (mood == "happy"))
        {
            // The happy branch does not set leaveBool, so a later angry Leave could still play its
            // sound and animation.
            gameSoundController.GetComponent<GameSoundController>().CustomerHappySound();
            characterAnimation.SetBool("Start", false);
            characterAnimation.SetTrigger("HappyThree");
            // Setting both mood flags keeps the still-running waitingBar from firing Sad or Angry
            // during the happy reaction; the bar colour still changes.
            angryBool = true;
            sadBool = true;

        }


        // The happy path ends here with the customer still in the scene; only other moods walk off
        // and are destroyed by this coroutine.
        if (mood != "happy")
        {
            while (transform.position.x < 10f)
            {
                // Walks right at speed with the bob, without the random phase, until x reaches 10.
                transform.position = new Vector3(transform.position.x + Time.deltaTime * speed, startingPosition.y + 1 + Mathf.Sin(Time.time * 10) / 8, transform.position.z);
                if (transform.position.x >= 10)
                {
                    // Frees the seat index so the controller can seat someone else.
                    gameController.GetComponent<TheGameController>().availableSeatForCustomers[this.mySeat] = true;

                    // When no new customer can be created and TheMainUISystem's
                    // tempTargetCustomers is 0, the level ends here: won if targetMeet, otherwise
                    // a boost chance under level condition ID 2, and nothing under other
                    // conditions.
                    if ((gameController.GetComponent<TheGameController>().canCreateNewCustomer == false) && (systemController.GetComponent<TheMainUISystem>().tempTargetCustomers == 0))
                    {
                        if (systemController.GetComponent<TheMainUISystem>().targetMeet)
                        {
                            systemController.GetComponent<TheMainUISystem>().GameOverWon();
                        }
                        else if (TheLevelManager._levelCondition_ID == 2)
                        {
                            systemController.GetComponent<TheMainUISystem>().GameoverBoostChance();
                        }
                    }


                    // Destroy takes effect after the frame, so the flag reset and yield break
                    // still run.
                    Destroy(gameObject);

                    isLeaving = false;
                    yield break;
                }

                yield return 0;
            }
        }
    }

    //-------

    public IEnumerator FuncAnim()
    {
        // The walk-off from Leave's non-happy path without its list, UI and sound steps. It
        // triggers the Leave animation, marks leaveBool, walks right until x reaches 10, frees the
        // seat, checks for the level end and destroys the customer.
        characterAnimation.SetTrigger("Leave");
        leaveBool = true;
        while (transform.position.x < 10f)
        {
            // Same bob as Leave, with no random phase, at the same speed as the arrival.
            transform.position = new Vector3(transform.position.x + Time.deltaTime * speed, startingPosition.y + 1 + Mathf.Sin(Time.time * 10) / 8, transform.position.z);
            if (transform.position.x >= 10)
            {
                gameController.GetComponent<TheGameController>().availableSeatForCustomers[this.mySeat] = true;

                // Same end-of-level check as in Leave: won if targetMeet, otherwise a boost chance
                // under level condition ID 2.
                if ((gameController.GetComponent<TheGameController>().canCreateNewCustomer == false) && (systemController.GetComponent<TheMainUISystem>().tempTargetCustomers == 0))
                {
                    if (systemController.GetComponent<TheMainUISystem>().targetMeet)
                    {
                        systemController.GetComponent<TheMainUISystem>().GameOverWon();
                    }
                    else if (TheLevelManager._levelCondition_ID == 2)
                    {
                        systemController.GetComponent<TheMainUISystem>().GameoverBoostChance();
                    }
                }

                Destroy(gameObject);

                isLeaving = false;
                yield break;
            }

            yield return 0;
        }
    }
    //-------




    public void FullWatingBar()
    {
        // Refills the wait to the state captured at arrival: bar position and scale, remaining
        // time and duration, plus a HappyOne reaction. Before seating there is no snapshot, so it
        // does nothing. sadBool and angryBool keep their values, so a mood already shown does not
        // replay, and a countdown that has already ended is not restarted.
        if (isOnSeat)
        {
            waitingBarUI.transform.position = tempWaitingBarPosition;
            waitingBarUI.transform.localScale = tempWaitingBarScale;

            currentcustomerWaitingTime = tempWaitingTime;

            // The duration is reset as well, so the shrink rate and the mood thresholds match the
            // refilled time.
            customerWaitDuration = tempWaitingTime;

            // HappyOne is the same trigger CorrectOrder plays when two items remain.
            characterAnimation.SetTrigger("HappyOne");
        }
    }
}

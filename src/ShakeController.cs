using UnityEngine;

/// <summary>
/// Sits on a juice glass; keeps the shake stage flags and total value and delivers the shake on
/// tap.
/// </summary>
public class ShakeController : MonoBehaviour 
{

    //Game Controller
    GameObject gameController;

    //Product Conntrol
    public bool isShakeFull;
    public bool isFruit;
    public bool isWafer;

    //Product Value
    bool isCustomer;                                //If the customer checked this product
    /// <summary>
    /// Filled by the juicer for each stage; reset to 0 when the shake is sent to the customer.
    /// </summary>
    public int productValue;                        //Initial product value
    GameObject systemController;                    //System Controller
    RaycastHit hitInfo;                             //RayCaset
    Ray ray;                                        //Ray
    public GameObject prod;                         //Product
    public GameObject correctCustomer;              //Correct Customer
    public GameObject[] availableCustomers;         //List Of Customers
    float coinPercent;                              //Tip Value

    void Start()
    {
        //Get Game Controller
        gameController = GameObject.FindWithTag("GameController");
        // Looked up in Start rather than Awake, unlike DrinkReadyController; the game runs only
        // after both are set.
        systemController = GameObject.FindWithTag("SystemController");
    }

    void Update()
    {
        managePlayerTouch();    //Check If The Juice Or Fill Is Ready

        //If The Drink / Foods Are Ready
        if (isCustomer)
        {
            //Animate Product (Move)
            AnimateProduct();
        }
    }

    void managePlayerTouch()
    {
        if (Input.GetMouseButtonDown(0))
        {

            //Raycast From Camera 
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        }
        else
        {
           // Without a new click this frame the raycast is skipped, so the stored ray is never
           // reused.
           return;
        }

        if (Physics.Raycast(ray, out hitInfo)
               && !TheMainUISystem.isPause)
        {
            //Get Object
            GameObject selectedObject = hitInfo.transform.gameObject;

            //If The Selected Object Is Ready Shake
            if (selectedObject.tag == "Juice" && selectedObject.name == gameObject.name && isShakeFull)
            {
                //Description : Handle Delivery
                DeliverShake();
            }
        }
    }

    /// <summary>
    /// Works like DrinkReadyController.DeliverSoftDrink but reads the ID from the shake child, so
    /// only a full glass is delivered.
    /// </summary>
    void DeliverShake()
    {
        //Get Available Customers
        availableCustomers = GameObject.FindGameObjectsWithTag("Customer");

        //If There Is Customer
        if (availableCustomers.Length > 0)
        {
            //Check Customers For Needed Orders
            for (int i = 0; i < availableCustomers.Length; i++)
            {
                //If The Ready Product Is Match Customer Order
                if (availableCustomers[i].GetComponent<TheCustomerController>().CheckOrder(transform.GetChild(0)
                                                                .GetComponent<TheProductController>().productID))
                {
                    //Add The Customer To Required List
                    gameController.GetComponent<TheGameController>().requiredCustomer.Add(availableCustomers[i]);
                }
            }

            //If Required Customer For This Order Is Available (List Is Not 0)
            if (gameController.GetComponent<TheGameController>().requiredCustomer.Count > 0)
            {
                //Check Customers
                for (int i = 0; i < availableCustomers.Length; i++)
                {
                    //If This Customer Still On Golden Seat And Still Waiting For Order
                    if (availableCustomers[i].GetComponent<TheCustomerController>().isOnSeat
                        && !availableCustomers[i].GetComponent<TheCustomerController>().isCustomerGetProduct)
                    {
                       
                        //Sort Customer Based On Waiting Time
                        gameController.GetComponent<TheGameController>().customerBasedOnWaitingTime();

                        //Get Match Customer From Waiting Time
                        correctCustomer = gameController.GetComponent<TheGameController>().lowest;

                        //Turn ON
                        isCustomer = true;
                        // Stage flags and value reset right away so the juicer can refill this
                        // glass while the shake is still moving; the shake keeps its own value.
                        shakeValue = productValue;
                        productValue = 0;
                        isWafer = false;
                        isShakeFull = false;
                        isFruit = false;

                        //Show Empty Glass
                        gameObject.GetComponent<SpriteRenderer>().enabled = true;

                        //If Customer Not Render Product Sprite Yet
                        if (correctCustomer.GetComponent<TheCustomerController>().GetOneProduct(transform.GetChild(0)
                                                                  .GetComponent<TheProductController>().productID))
                        {
                            //Make Customer Move
                            correctCustomer.tag = "Peoples";

                            //Customer Is Get Product
                            correctCustomer.GetComponent<TheCustomerController>().isCustomerGetProduct = true;
                        }
                        // One customer per tap; the shared list is cleared after the loop either
                        // way.
                        break;
                    }
                }
            }
            gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
        }
        
    }

    //Bool To Avoid Multiple Instance
     bool isTargetCaptured;
     GameObject coke; //Item Which Was Get The Value As Object From Ray Cast
     GameObject curCustomer;   // The Customer Which Was Get The Value As Object From Ray Cast
     int shakeValue;           // The Value Of The Shake On Its Way

    void AnimateProduct()
    {
        if (!isTargetCaptured)
        {
            //Get Targeted Object
            coke = transform.GetChild(0).gameObject;
            // The target is fixed on the first frame so later deliveries cannot redirect this
            // shake.
            curCustomer = correctCustomer;
            isTargetCaptured = true;
        }

        //Move Product
        coke.transform.position = Vector2.MoveTowards(coke.transform.position, curCustomer.transform.position, 20 * Time.deltaTime);

        //Make It Reaching Target Location
        Vector2 v1 = new Vector2(coke.transform.position.x, coke.transform.position.y);
        // Exact equality works because MoveTowards lands on the target once it is within one step.
        Vector2 v2 = new Vector2(curCustomer.transform.position.x, curCustomer.transform.position.y);

        //If It Reach Target Location
        if (v1 == v2)
        {
            isCustomer = false;

            isTargetCaptured = false;

            // The shake is paid its own value; what a refill added meanwhile stays for the next.
            int refillValue = productValue;
            productValue = shakeValue;

            ////Add Goal Score Value
            GoalScore();

            // The ID is read from the child before it is destroyed below; reversing this would
            // lose it.
            curCustomer.GetComponent<TheCustomerController>().CorrectOrder(transform.GetChild(0)
                                                                 .GetComponent<TheProductController>().productID);

            //Destroy Shake
            Destroy(coke);

            //Back To The Refill's Value
            productValue = refillValue;
        }
    }


    //Value From Accumulation Of Each Ingredient (Ice,Fruit/Jelly/Extracacao,Wafer)
    public void ProductValue(int value)
    {
        // Example: base 10, fruit 5 and wafer 3 give 18.
        productValue = productValue + value; 
    }

    void GoalScore()
    {
        //If Rock Boost Is Active
        if (TheBoostActivator.isRockLightActive)
        {
            //15% Customer's Tipping
            coinPercent = (productValue);
            // Example: 18 gives 2.7, so 2 coins are shown and added.
            coinPercent = (coinPercent / 100) * 15;
            print((int)coinPercent + " Coin Tip");

            //If Has Value
            if (coinPercent >= 1)
            {
                //Increase Value
                productValue = productValue + (int)coinPercent;

                //Tip Coin Text
                correctCustomer.transform.GetChild(2).GetChild(0)
                                           .GetComponent<TextMesh>().text = "+" + (int)coinPercent;

                //Tip Coin Animated
                correctCustomer.transform.GetChild(2).GetComponent<Animator>().Play("CoinTip");
            }
        }

        //Update Game Score In UI
        if (TheLevelManager._mainGoals_ID == 1)
        {
            //Add Coin
            systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, true);
        }
        else if (TheLevelManager._mainGoals_ID == 2)
        {
            // Goal types 2 and 3 pass false where type 1 passes true; type 3 also counts one dish.
            systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, false);
        }
        else if (TheLevelManager._mainGoals_ID == 3)
        {
            systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, false);
            systemController.GetComponent<TheMainUISystem>().DishesCount(1);
        }
        // Refreshed on every delivery whatever the goal type.
        systemController.GetComponent<TheMainUISystem>().MainGoalUI();
    }
}

using UnityEngine;

/// <summary>
/// Sits on a ready drink slot; a tap on it sends the drink to the matching seated customer with the
/// longest wait and pays out once the drink arrives.
/// </summary>
public class DrinkReadyController : MonoBehaviour
{
    public int productID;                           //Product ID 
    GameObject gameController;                      //Game Controller
    public int productValue;                        //Initial product value
    bool isCustomer;                                //If the customer checked this product
    GameObject systemController;                    //System Controller
    RaycastHit hitInfo;                             //RayCaset
    Ray ray;                                        //Ray
    public GameObject prod;                         //Product
    public GameObject correctCustomer;              //Correct Customer
    public GameObject[] availableCustomers;         //List Of Customers
    float coinPercent;                              //Tip Value


    void Awake()
    {
        isCustomer = false;
        gameController = GameObject.FindWithTag("GameController");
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
            return;
        }

        // Taps are ignored while the game is paused, and the name check stops every slot from
        // reacting to a tap on one of them.
        if (Physics.Raycast(ray, out hitInfo)
                 && !TheMainUISystem.isPause)
        {
            //Get Object
            GameObject selectedObject = hitInfo.transform.gameObject;

            //If The Selected Object Is Ready Product (Drink/Food, etc)
            if (selectedObject.tag == "ReadyDrink" && selectedObject.name == gameObject.name)
            {
                //Drink Turn On, unless it is already on its way
                if (productID > 0 && transform.childCount == 1 && !isCustomer)
                {
                    //Handle Customer
                    DeliverSoftDrink();
                }
            }
        }
    }

    /// <summary>
    /// The shared requiredCustomer list on the game controller is filled here and must be cleared
    /// before returning, or the next delivery would see stale customers.
    /// </summary>
    void DeliverSoftDrink()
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
                if (availableCustomers[i].GetComponent<TheCustomerController>().CheckOrder(productID))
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

                        //Clear List Customer
                        gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
                        
                        //Make Product Image Disappear
                        GetComponent<SpriteRenderer>().enabled = false;
                        // From here Update moves the child drink toward correctCustomer every
                        // frame until it arrives.
                        isCustomer = true;


                        //If Customer Not Render Product Sprite Yet
                        if (correctCustomer.GetComponent<TheCustomerController>().GetOneProduct(productID))
                        {
                            //Make Customer Move
                            correctCustomer.tag = "Peoples";

                            //Customer Is Get Product
                            correctCustomer.GetComponent<TheCustomerController>().isCustomerGetProduct = true;
                        }
                        // Only one customer is served per tap, even when several on seat would
                        // qualify.
                        break;
                    }                    
                }
            }
            // Cleared again for the case where no seated, waiting customer was found and the inner
            // clear never ran.
            gameController.GetComponent<TheGameController>().requiredCustomer.Clear();
        }
        else
        {
            //No customer
            print("Nocustomer");
        }
    }

    //Bool To Avoid Multiple Instance
     bool isTargetCaptured;
     GameObject coke; //Item Which Was Get The Value As Object From Ray Cast
     GameObject curCustomer;   // The Customer Which Was Get The Value As Object From Ray Cast

    /// <summary>
    /// The target is captured on the first frame only, so a later delivery changing correctCustomer
    /// cannot redirect a drink in flight.
    /// </summary>
    void AnimateProduct()
    {
        if (!isTargetCaptured)
        {
            //Get Targeted Object
            coke = transform.GetChild(0).gameObject;
            curCustomer = correctCustomer;
            isTargetCaptured = true;
        }
        
        //Move Product
        coke.transform.position = Vector2.MoveTowards(coke.transform.position, curCustomer.transform.position, 20 * Time.deltaTime);

        //Make It Reaching Target Location
        Vector2 v1 = new Vector2(coke.transform.position.x, coke.transform.position.y);
        Vector2 v2 = new Vector2(curCustomer.transform.position.x, curCustomer.transform.position.y);

        //If It Reach Target Location
        if (v1 == v2)
        {
            // Clearing both flags first lets the next delivery capture a fresh drink and customer.
            isCustomer = false;

            isTargetCaptured = false;

            // The customer is told about the order before productID is reset to 0, since
            // CorrectOrder needs the real ID.
            curCustomer.GetComponent<TheCustomerController>().CorrectOrder(productID);

            //Reset Product ID
            productID = 0;

            ////Add Goal Score Value
            GoalScore();

            //Destroy Juice
            Destroy(coke);

            //Reset Product Value
            productValue = 0;
        }
    }

    //Value From Accumulation Of Each Ingredient (Bottom To Top)
    public void ProductValue(int value)
    {
        // Called once per ingredient, so the payout is the sum of all ingredient values;
        // AnimateProduct resets it to 0 on arrival.
        productValue += value; 
    }

    /// <summary>
    /// Runs before productValue is reset, so the tip is added to the amount credited below.
    /// </summary>
    void GoalScore()
    {
        //If Rock Boost Is Active
        if (TheBoostActivator.isRockLightActive)
        {
            //15% Customer's Tipping
            coinPercent = (productValue);
            // Example: productValue 20 gives 3.0, a 3 coin tip; a value under 7 gives less than 1,
            // so no tip is added or shown.
            coinPercent = (coinPercent / 100) * 15;
            print((int)coinPercent + " Coin Tip");
            
            //If Has Value
            if (coinPercent >= 1)
            {
                //Increase Value
                productValue = productValue + (int)coinPercent;

                //Tip Coin Text
                curCustomer.transform.GetChild(2).GetChild(0)
                                           .GetComponent<TextMesh>().text = "+" + (int)coinPercent;

                //Tip Coin Animated
                curCustomer.transform.GetChild(2).GetComponent<Animator>().Play("CoinTip");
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
            // Goal types 2 and 3 pass false to CoinCounter where type 1 passes true; type 3 also
            // counts one dish per delivery.
            systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, false);
        }
        else if (TheLevelManager._mainGoals_ID == 3)
        {
            systemController.GetComponent<TheMainUISystem>().CoinCounter(productValue, false);
            systemController.GetComponent<TheMainUISystem>().DishesCount(1);
        }
        // The goal UI refreshes on every delivery, even when _mainGoals_ID matches none of the
        // three goal types.
        systemController.GetComponent<TheMainUISystem>().MainGoalUI();
    }


}

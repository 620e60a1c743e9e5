/*
 * Serves a drink when the player clicks this machine. A left click ray-casts from the main camera,
 * and a hit object tagged Coffee or Juice with this object's name takes the first glass whose
 * TheDrinkController reports coffeeReady. Serving gathers customers passing CheckOrder(5) into the
 * game controller's requiredCustomer list and asks the game controller for the customer picked by
 * waiting time. It then spawns the ready product under the glass, resets and restarts the glass,
 * and gives product 5 to that customer. The machine's material is set once in Awake from a saved
 * upgrade level.
 */
using UnityEngine;

public class TheGlassController : MonoBehaviour {

	[SerializeField] GameObject[] allGlasses;
	GameObject currentGlass;
	GameObject gameController;
	public Material[] machineUpgrades;

	RaycastHit hitInfo;
	Ray ray;

	public GameObject prod;
	public GameObject correctCustomer;
	public GameObject[] availableCustomers;

	void Awake () {
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		allGlasses = GameObject.FindGameObjectsWithTag ("Glass");
		UpgradeCheck ();
	}


	/// <summary>
	/// An unset level counts as 1. Levels outside 1–3 leave the material as it is, and level 3
	/// needs at least three machineUpgrades entries.
	/// </summary>
	private void UpgradeCheck (){
		if (PlayerPrefs.GetInt ("01_ColaMachine_Level", 1) == 1) {
			gameObject.GetComponent<Renderer>().material = machineUpgrades [0];
		} else if (PlayerPrefs.GetInt ("01_ColaMachine_Level") == 2) {
			gameObject.GetComponent<Renderer>().material = machineUpgrades [1];
		} else if (PlayerPrefs.GetInt ("01_ColaMachine_Level") == 3) {
			gameObject.GetComponent<Renderer>().material = machineUpgrades [2];
		}
	}

	void Update () {
		managePlayerTouch ();
	}

	void managePlayerTouch(){
		// Only the frame in which the button goes down goes on, so the raycast always uses a
		// freshly built ray.
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		}
		else 
		{
			return;
		}

		if(Physics.Raycast(ray,out hitInfo) && !TheMainUISystem.isPause)
		{
			GameObject touchedObject = hitInfo.transform.gameObject; 

			if (touchedObject.tag == "Coffee" || touchedObject.tag == "Juice")
			{
				if (touchedObject.name == gameObject.name) {
					// While any tutorial is unfinished or active, clicks are ignored unless
					// TutClick is 6.
					if (PlayerPrefs.GetString ("GameTutorial") != "Done" || PlayerPrefs.GetString ("GameTutorial_K") == "Active" || PlayerPrefs.GetString ("GameTutorial_C") == "Active" || PlayerPrefs.GetString ("GameTutorial_T") == "Active") {
						if (PlayerPrefs.GetInt ("TutClick") != 6) {
							return;
						}
					}
					GlassStatus ();
				}
			}
		}
	}

	void GlassStatus(){
		// Only the first ready glass, in tag-search order, is served per click.
		for (int k = 0; k < allGlasses.Length; k++) {
			if (allGlasses [k].GetComponent<TheDrinkController> ().coffeeReady) {
				currentGlass = allGlasses [k];
				DeliverCoffee ();
				break;
			}
		}
	}
		
	void DeliverCoffee(){
		availableCustomers = GameObject.FindGameObjectsWithTag("Customer");

		if (availableCustomers.Length > 0) {
			for (int i = 0; i < availableCustomers.Length; i++) {
				if (availableCustomers [i].GetComponent<TheCustomerController> ().CheckOrder (5)) {
					gameController.GetComponent<TheGameController> ().requiredCustomer.Add (availableCustomers [i]);
				}
			}

			if (gameController.GetComponent<TheGameController> ().requiredCustomer.Count > 0) {
				for (int i = 0; i < availableCustomers.Length; i++) {
					// This seated, unserved customer only allows the serve. The drink goes to
					// lowest, so at most one drink is served per call.
					if (availableCustomers [i].GetComponent<TheCustomerController> ().isOnSeat && availableCustomers [i].GetComponent<TheCustomerController> ().isCustomerGetProduct == false) {
						gameController.GetComponent<TheGameController> ().customerBasedOnWaitingTime ();

						correctCustomer = gameController.GetComponent<TheGameController> ().lowest;
						prod = Instantiate(currentGlass.GetComponent<TheDrinkController>().readyProduct , transform.position+new Vector3(0,0,-1) , Quaternion.Euler(90 , 180 , 0));
						prod.transform.parent = currentGlass.transform;
						prod.GetComponent<BoxCollider> ().enabled = false;
						currentGlass.GetComponent<Renderer> ().material = currentGlass.GetComponent<TheDrinkController> ().coffeeMaterials[0];
						currentGlass.GetComponent<TheDrinkController> ().coffeeReady = false; 
						StartCoroutine(currentGlass.GetComponent<TheDrinkController>().CoffeeMaker());
						gameController.GetComponent<TheGameController> ().requiredCustomer.Clear ();
						currentGlass.GetComponent<TheDrinkController> ().isCustomer = true;

						if (correctCustomer.GetComponent<TheCustomerController> ().GetOneProduct (5)) {
							correctCustomer.tag = "Peoples";
							correctCustomer.GetComponent<TheCustomerController> ().isCustomerGetProduct = true;
							StartCoroutine (gameController.GetComponent<TheGameController> ().GameTutorial06 ());
						}
						break;
					}
				}
			}

			// Entries added above are dropped even when nothing was served.
			gameController.GetComponent<TheGameController> ().requiredCustomer.Clear ();
		} else {
		}
	}
}

/*
 * Drives one customer through a single visit: it walks in from a start point to a counter spot,
 * shows an order prompt with up to three spawned items, and loses patience (currentHealth) on a
 * repeating timer that changes its face and plays sounds. Outside code calls checkServedItem after
 * serving. Each call restores some patience, and once every order is tagged "served", checkAmount
 * bills and tips and the customer walks back and is destroyed. Running out of patience takes the
 * same exit path with only the served items billed. In online mode with a Photon room, every state
 * change is mirrored to the other players by RPCs, which their copies handle in the [PunRPC]
 * methods below.
 */
using UnityEngine;
using System.Collections;

/* class represents basic customerHandling handling which include health bar fn, customer order prompt, and order check*/

public class CustomerHandling : MonoBehaviour {
	/// <summary>
	/// One-based slot number: checkAmount clears generatedCustomer[cust_no-1] and checkLayer
	/// doubles negative shifts for slot 1.
	/// </summary>
	public int cust_no;
	/// <summary>
	/// Passed to GUIH.resetCustomerLabel on arrival; the tutorial branch reads the static
	/// CustomerGenration.current_customerNo instead.
	/// </summary>
	public int current_customerNo;
	/// <summary>
	/// Exit target; in offline mode it is also the start position, unless its x is 0.
	/// </summary>
	public Vector3 initial_pos;
	/// <summary>
	/// Walk-in target. Arrival is detected by exact equality, which works because MoveTowards lands
	/// exactly on the target once it is within one step.
	/// </summary>
	public Vector3 final_pos;
	private bool isComing; // bool var that use when customer comes
	private bool isGoing; // bool var that use when customer goes after serving and paying bill
	public bool isTimeOut; // bool var that use when customer goes after waiting and paying bill

	private DataEntry DE; 	// menu data entry
	public GameObject OrderPrompt; // prefable open when customer comes
	public GameObject bar;	// progressbar
	public GameObject bill_obj; 
	public GameObject expression; // customer expression
	public Sprite openEye;
	public Sprite closeEye;
	public int CustomerIndex;
	/// <summary>
	/// Local positions of the order slots, indexed from 0; the number of orders a customer gets
	/// must not exceed its length.
	/// </summary>
	public Transform[] order_place;
	/**order placeholder*/
	public float currentHealth;
	/// <summary>
	/// Number of items this customer ordered; checkServedItem compares the served count against it.
	/// </summary>
	int noOfOrders;
	/// <summary>
	/// Sum of the served items' prices, recomputed from zero in checkAmount.
	/// </summary>
	int billAmount;

	private PhotonView photonView;
	private GameUIHandling GUIH;

	/// <summary>
	/// Unity calls this before the first FixedUpdate, so the spawn position and lowered sorting
	/// order are set before any walking starts.
	/// </summary>
	void Start () {

		isComing = true;
		isGoing = false;
		isTimeOut = false;
		noOfOrders = 0;
		billAmount = 0;
		currentHealth = 100f;
		DE = GameObject.Find ("PlayMode").GetComponent<DataEntry>();
		GUIH = GameObject.Find ("UI Root").GetComponent<GameUIHandling>();
		OrderPrompt.SetActive (false);
		// Lowers the sprites' sorting order by 20 (40 for slot 1) while walking in; arrival adds
		// 10 back.
		checkLayer (-20);
		transform.position = new Vector3 (-12f, 2.09f, 0f);
		if (!GamePlayHandling.isOfflineMode)
			photonView = GetComponent<PhotonView> ();
		else {
			// An x of 0 is taken to mean initial_pos was never set, so the hard-coded spawn point
			// above is kept.
			if (initial_pos.x != 0)
				transform.position = initial_pos;
		}
		if(GameUIHandling.isStopEverything){
			Destroy (this.gameObject, 0.01f);
			CustomerGenration.CustomerList.Remove (this.gameObject);
		}
		// First child of the prompt; the ForOrderNMove coroutines gather the remaining items
		// around its position.
		OrderPlace = OrderPrompt.transform.GetChild (0).gameObject;
	}

	/// <summary>
	/// One flag per order slot, so each slot's shift coroutine is started only once even though
	/// FixedUpdate keeps seeing the "served" tag.
	/// </summary>
	private bool IsOrder1Move;
	private bool IsOrder2Move;
	private bool IsOrder3Move;
	private GameObject OrderPlace;
	// function which is used to check customer moves
	void FixedUpdate () {
		/* if child become inactive after serve item then child at right shifts at 0.2 sec*/
		if (OrderItem[0] != null && OrderItem[0].tag == "served" && !IsOrder1Move) {
			// Started by name so it runs as a separate coroutine; the flag set next stops later
			// frames from starting it again.
			StartCoroutine ("ForOrder1Move");
			IsOrder1Move = true;
		}

		if (OrderItem[1] != null && OrderItem[1].tag == "served" && !IsOrder2Move) {
			StartCoroutine ("ForOrder2Move");
			IsOrder2Move = true;
		}

		if (OrderItem[2] != null && OrderItem[2].tag == "served" && !IsOrder3Move) {
			StartCoroutine ("ForOrder3Move");
			IsOrder3Move = true;
		}

		// Walking, arrival and exit logic run only for objects not tagged "enemy".
		if (this.tag != "enemy") {
			if (isComing) {
				if (transform.position != final_pos) {
					// Walks in at 5 units per second; the exit below moves at 10.
					transform.position = Vector3.MoveTowards (transform.position, final_pos, Time.deltaTime * 5);
				} else {
					isComing = false;
					transform.position = final_pos;
					// Arrival sequence: the order is only spawned and the patience timer only
					// started once the customer stands at final_pos.
					GUIH.resetCustomerLabel (current_customerNo);
					SoundManager.Static.CustomerComeSoundPlay (CustomerIndex);
					checkLayer (10);
					transform.Find ("Order").gameObject.SetActive (true);
					if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
						// childNo -1 fails the childNo >= 0 check in checkCustomerOrder, so remote
						// copies just show the prompt without hiding any item.
						photonView.RPC ("checkCustomerOrder", PhotonTargets.Others, -1, true, PhotonNetwork.player);
					}
					checkForOrderItem ();
					currentHealth = 100f;
					StartCoroutine ("blinkEye");
					// First tick after 0.5 s, then every 0.25 s; at one point per tick, full
					// patience lasts about 25 seconds outside the tutorial.
					InvokeRepeating ("health_bar_fn", 0.5f, 0.25f); // started health bar functionality
				}
			}
			if (isGoing || isTimeOut) {
				if (transform.position != initial_pos) {
					if (this.tag != "enemy")
						transform.position = Vector3.MoveTowards (transform.position, initial_pos, Time.deltaTime * 10);
				} else {
					isGoing = false;
					isTimeOut = false;
					if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
						photonView.RPC ("destroyMe", PhotonTargets.Others, PhotonNetwork.player);
					}
					// The list entry is removed at once, while the object itself goes after 0.1 s.
					Destroy (this.gameObject, 0.1f);
					CustomerGenration.CustomerList.Remove (this.gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Waits a random whole 1 to 7 seconds (the int overload excludes 8), closes both eyes for 0.2
	/// s, and then restarts itself by name, so StopCoroutine("blinkEye") can end the loop.
	/// </summary>
	IEnumerator blinkEye() {
		int timeB = Random.Range (1, 8);
		yield return new WaitForSeconds (timeB);
		transform.Find ("customer/eye1").GetComponent<SpriteRenderer> ().sprite = closeEye;
		transform.Find ("customer/eye2").GetComponent<SpriteRenderer> ().sprite = closeEye;
		yield return new WaitForSeconds (0.2f);
		transform.Find ("customer/eye1").GetComponent<SpriteRenderer> ().sprite = openEye;
		transform.Find ("customer/eye2").GetComponent<SpriteRenderer> ().sprite = openEye;
		StartCoroutine ("blinkEye");
	}



	/**photon rpc calls for multiplayer*/
	[PunRPC]
	void destroyMe(PhotonPlayer pp){
		// Handles the destroyMe RPC sent when the customer finishes its exit walk, so other
		// players' copies disappear too.
		Destroy (this.gameObject,0.1f);
		CustomerGenration.CustomerList.Remove (this.gameObject);
	}

	/**photon rpc calls for multiplayer*/
	[PunRPC]
	void customerHeatlh(float currentHealth_temp, PhotonPlayer pp){
		// Receives the health sent every tick by health_bar_fn, so the remote bar follows the
		// local one.
		bar.transform.localScale = new Vector3 (1,currentHealth_temp/100,1);
		// Remote copies switch faces by the same bands at 70 and 40 as the local customer.
		if (currentHealth_temp > 70) {
			expression.transform.Find ("exp1").gameObject.SetActive (true);
			expression.transform.Find ("exp2").gameObject.SetActive (false);
			expression.transform.Find ("exp3").gameObject.SetActive (false);

			OrderPrompt.transform.Find ("smile1").gameObject.SetActive (true);
			OrderPrompt.transform.Find ("smile2").gameObject.SetActive (false);
			OrderPrompt.transform.Find ("smile3").gameObject.SetActive (false);
		} else if (currentHealth_temp > 40 && currentHealth_temp <= 70) {
			expression.transform.Find ("exp1").gameObject.SetActive (false);
			expression.transform.Find ("exp2").gameObject.SetActive (true);
			expression.transform.Find ("exp3").gameObject.SetActive (false);

			OrderPrompt.transform.Find ("smile1").gameObject.SetActive (false);
			OrderPrompt.transform.Find ("smile2").gameObject.SetActive (true);
			OrderPrompt.transform.Find ("smile3").gameObject.SetActive (false);

		} else if (currentHealth_temp <= 40) {
			expression.transform.Find ("exp1").gameObject.SetActive (false);
			expression.transform.Find ("exp2").gameObject.SetActive (false);
			expression.transform.Find ("exp3").gameObject.SetActive (true);

			OrderPrompt.transform.Find ("smile2").gameObject.SetActive (false);
			OrderPrompt.transform.Find ("smile3").gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Each sound plays at most once per customer, the first time its band is reached.
	/// </summary>
	private bool isImpatientSound, isAngrySound;
	void health_bar_fn(){
		// if customer health is greater than 0
		// reduced customer health after every 0.25 seconds
		if (currentHealth > 0) {
			// While the tutorial is active patience never drops, so a tutorial customer cannot
			// time out here.
			if(!PlayerPrefsX.GetBool("isTuotialActive"))
				currentHealth--;

			bar.transform.localScale = new Vector3 (1,currentHealth/100,1);
			if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
				// Sent on every tick, four times a second.
				photonView.RPC ("customerHeatlh", PhotonTargets.Others, currentHealth, PhotonNetwork.player);
			}
			/** change expression as per health */
			if (currentHealth > 70) {
				expression.transform.Find ("exp1").gameObject.SetActive (true);
				expression.transform.Find ("exp2").gameObject.SetActive (false);
				expression.transform.Find ("exp3").gameObject.SetActive (false);

				OrderPrompt.transform.Find ("smile1").gameObject.SetActive (true);
				OrderPrompt.transform.Find ("smile2").gameObject.SetActive (false);
				OrderPrompt.transform.Find ("smile3").gameObject.SetActive (false);
			} else if (currentHealth > 40 && currentHealth <= 70) {
				expression.transform.Find ("exp1").gameObject.SetActive (false);
				expression.transform.Find ("exp2").gameObject.SetActive (true);
				expression.transform.Find ("exp3").gameObject.SetActive (false);

				OrderPrompt.transform.Find ("smile1").gameObject.SetActive (false);
				OrderPrompt.transform.Find ("smile2").gameObject.SetActive (true);
				OrderPrompt.transform.Find ("smile3").gameObject.SetActive (false);
				if(!isImpatientSound){
					isImpatientSound = true;
					SoundManager.Static.CustomerImpatientSoundPlay (CustomerIndex);
				}
			} else if (currentHealth <= 40) {
				expression.transform.Find ("exp1").gameObject.SetActive (false);
				expression.transform.Find ("exp2").gameObject.SetActive (false);
				expression.transform.Find ("exp3").gameObject.SetActive (true);

				OrderPrompt.transform.Find ("smile1").gameObject.SetActive (false);
				OrderPrompt.transform.Find ("smile2").gameObject.SetActive (false);
				OrderPrompt.transform.Find ("smile3").gameObject.SetActive (true);
				if(!isAngrySound){
					isAngrySound = true;
					SoundManager.Static.CustomerAngrySoundPlay (CustomerIndex);
				}
			}
		} else {
			// Reached on the tick after health hits 0; the value is clamped and the repeating
			// invoke cancelled so the timeout runs only once.
			currentHealth = 0;
			bar.transform.localScale = new Vector3 (1,currentHealth/100,1);
			CancelInvoke ("health_bar_fn");
			// customer go if his health is 0
			SoundManager.Static.CustomerLeaveSoundPlay (CustomerIndex);
			// Makes FixedUpdate walk the customer back to initial_pos and destroy it.
			isTimeOut = true;
			// Any items served so far are still billed, and no tip is added because health is 0.
			checkAmount();
			// Ends the level only when level time has run out, nothing is owed and no customer
			// remains on screen.
			if (DataEntry.level_time <= 0 && billAmount <= 0 && !GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration>().isCustomerOnScreen()) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().checkForLevelOver(0);
			}
			if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
				photonView.RPC ("customerHeatlh", PhotonTargets.Others, currentHealth, PhotonNetwork.player);
			}
		}
	}

	/// <summary>
	/// The prompt's children at indexes 7, 8 and 9, which checkForOrderItem takes as the spawned
	/// items. Since childCount &gt; 9 implies &gt; 8 &gt; 7, a non-null slot 2 means slots 0 and 1
	/// are set too.
	/// </summary>
	GameObject[] OrderItem=new GameObject[3];

	#pragma warning disable
	// rpc calls for instantiate customer order in multiplayer mode
	[PunRPC]
	void customerOrder(int orderNo,int orderPlaceNo, PhotonPlayer pp){
		// Spawns the same prefab index in the same slot as the sender, on the remote copy.
		GameObject temp = Instantiate (DE.allOrders [orderNo]) as GameObject;
		temp.transform.parent = OrderPrompt.transform;
		temp.transform.localPosition = (order_place[orderPlaceNo]).transform.localPosition;
		temp.name = temp.name.Replace ("(Clone)",string.Empty);
		/**set order child layer to EnemyCamera(PlayerCamera for LocalPlayer) layer*/
		temp.layer = LayerMask.NameToLayer ("EnemyCamera");
	}

	/// <summary>
	/// Item index taken from the pool; the tutorial branches declare their own local temp.
	/// </summary>
	int temp;	
	private void checkForOrderItem(){
		OrderPrompt.SetActive (true);
		// if tutorial active
		// if customer one - spawn apple(spawn item) order prompt
		// if customer two - spawn the second tutorial order prompt
		if (PlayerPrefsX.GetBool ("isTuotialActive")) {
			// Tutorial customer 1 gets allOrders[0] and customer 2 gets allOrders[6], both in slot
			// 1; any other customer number gets no item although noOfOrders is 1.
			noOfOrders = 1;
			if (CustomerGenration.current_customerNo == 1) {
				GameObject temp = Instantiate(DE.allOrders[0]) as GameObject;
				temp.transform.parent = OrderPrompt.transform;
				temp.transform.localPosition = (order_place[1]).transform.localPosition;
				temp.transform.localScale = new Vector3 (1, 1, 1);
				temp.name = temp.name.Replace ("(Clone)",string.Empty);
				if (PlayerPrefsX.GetBool ("isTuotialActive")) {
					GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut8").gameObject.SetActive (true);
					// Raises the customer and its item by 200 sorting steps while the tutorial
					// panel is shown.
					checkLayer (200);
					SpriteRenderer tempSPR = temp.GetComponent<SpriteRenderer> ();
					tempSPR.sortingOrder = tempSPR.sortingOrder + 200;
				}
			} else if (CustomerGenration.current_customerNo == 2) {
				GameObject temp = Instantiate (DE.allOrders [6]) as GameObject;
				temp.transform.parent = OrderPrompt.transform;
				temp.transform.localPosition = (order_place [1]).transform.localPosition;
				temp.transform.localScale = new Vector3 (1, 1, 1);
				temp.name = temp.name.Replace ("(Clone)", string.Empty);
				if (PlayerPrefsX.GetBool ("isTuotialActive")) {
					GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut11").gameObject.SetActive (true);
					checkLayer (200);
					SpriteRenderer tempSPR = temp.GetComponent<SpriteRenderer> ();
					tempSPR.sortingOrder = tempSPR.sortingOrder + 200;
				}
			}
		}
		// if not tutorial mode
		// pick order index from order index pool
		// after pick remove it from index pool
		else {
			// Both pools are consumed from the front. With counts [2,1] and items [3,5,0], this
			// customer takes 2 orders: item 3 in slot 0 and item 5 in slot 1, leaving [1] and [0].
			// An empty count pool leaves noOfOrders at its previous value.
			if (DE.customerOrderNoList.Count > 0) {
				noOfOrders = DE.customerOrderNoList [0];
				DE.customerOrderNoList.RemoveAt (0);
			}
			for (int i = 1; i <= noOfOrders; i++) {
				// Items are only spawned while the item pool has entries.
				if(DE.customerItemsList.Count>0) {
					temp = DE.customerItemsList [0];
					DE.customerItemsList.RemoveAt (0);
					GameObject ob = Instantiate (DE.allOrders [temp], Vector3.zero, Quaternion.identity) as GameObject;
					ob.transform.parent = OrderPrompt.transform;
					ob.transform.localPosition = (order_place[i-1]).transform.localPosition; 
					ob.transform.localScale = new Vector3 (1, 1, 1);
					// The "(Clone)" suffix is stripped so checkAmount can look up prices by the
					// prefab name.
					ob.name = ob.name.Replace ("(Clone)",string.Empty);
					if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
						photonView.RPC ("customerOrder", PhotonTargets.Others, temp,(i-1),PhotonNetwork.player);
					}
				}
			}
		}
		// Read after the items are appended, so the FixedUpdate checks see the new children.
		if(OrderPrompt.transform.childCount >7)
			OrderItem [0] = OrderPrompt.transform.GetChild (7).gameObject;
		if(OrderPrompt.transform.childCount > 8)
			OrderItem [1] = OrderPrompt.transform.GetChild (8).gameObject;
		if(OrderPrompt.transform.childCount > 9)
			OrderItem [2] = OrderPrompt.transform.GetChild (9).gameObject;
	}

	#pragma warning disable
	/// <summary>
	/// With isOrderActive true, it shows the prompt and hides the served child at childNo. With
	/// false, it mirrors the end of checkAmount: prompt hidden, sprites lowered, blinking stopped.
	/// </summary>
	[PunRPC]
	void checkCustomerOrder(int childNo,bool isOrderActive,PhotonPlayer pp){
		if (isOrderActive) {
			OrderPrompt.SetActive (true);
			if (childNo >= 0 && OrderPrompt.transform.childCount > childNo) {
				OrderPrompt.transform.GetChild (childNo).gameObject.SetActive (false);
			}
		} else {
			OrderPrompt.SetActive (false);
			checkLayer (-20);
			StopCoroutine("blinkEye");
			transform.Find ("customer/eye1").GetComponent<SpriteRenderer> ().sprite = openEye;
			transform.Find ("customer/eye2").GetComponent<SpriteRenderer> ().sprite = openEye;
		}
	}
		
	/// <summary>
	/// Restores 20 patience up to the cap (90 becomes 110, then 100) and counts every child tagged
	/// "served". Each served index is re-sent on every call. When the count equals noOfOrders, the
	/// customer is billed and sent away.
	/// </summary>
	public void checkServedItem(){
		int servedCount = 0;
		if (currentHealth < 100) {
			currentHealth += 20;
			if (currentHealth > 100)
				currentHealth = 100;
		}
		for (int i = 0; i < OrderPrompt.transform.childCount; i++) {
			if (OrderPrompt.transform.GetChild (i).tag == "served") {
				servedCount++;
				if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
					photonView.RPC ("checkCustomerOrder", PhotonTargets.Others, i, true, PhotonNetwork.player);
				}
			}
		}
		if (servedCount == noOfOrders) {
			DataEntry.serverdCustomer++;
			checkAmount ();
			transform.Find ("Order").gameObject.SetActive (false);
			isGoing = true;
		}
	}
		
	/// <summary>
	/// Also called on timeout. The tip is 4 at 70 or more, 2 from 40 up to below 70, and nothing
	/// below 40; for example, 55 adds 2.
	/// </summary>
	private void checkAmount(){
		billAmount = 0;
		foreach(Transform child in OrderPrompt.transform){
			if (child.tag == "served") {
				billAmount += DE.itemPricetoPay (child.name);
			}
		}
		transform.Find ("Order").gameObject.SetActive (false);
		if (currentHealth >= 70)
			DataEntry.leveltip += 4;
		else if (currentHealth >= 40 && currentHealth < 70)
			DataEntry.leveltip += 2;
		// With something to pay, it shows the bill object carrying the amount and slot. Otherwise
		// it frees the slot and asks the generator for a new customer there.
		if (billAmount > 0) {
			bill_obj.SetActive (true);
			bill_obj.GetComponent<onBillClick> ().payAmount = billAmount;
			bill_obj.GetComponent<onBillClick> ().custNo = cust_no;
		} else {
			GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[cust_no-1]=null;
			GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(cust_no);
		}
		StopCoroutine ("blinkEye");
		transform.Find ("customer/eye1").GetComponent<SpriteRenderer> ().sprite = openEye;
		transform.Find ("customer/eye2").GetComponent<SpriteRenderer> ().sprite = openEye;
		checkLayer (-20);
		if (!GamePlayHandling.isOfflineMode && PhotonNetwork.room != null) {
			photonView.RPC ("checkCustomerOrder", PhotonTargets.Others, 0, false, PhotonNetwork.player);
		}
	}

	/// <summary>
	/// Shifts sorting orders by layerAdd; a negative shift for slot 1 is doubled, so -20 becomes
	/// -40.
	/// </summary>
	void checkLayer(int layerAdd){
		if (layerAdd < 0 && cust_no == 1)
			layerAdd = 2 * layerAdd;
		GameObject cust = transform.Find ("customer").gameObject;
		// Stops before the last child of "customer", leaving that one unchanged.
		for (int i = 0; i < cust.transform.childCount-1; i++) {
			if (cust.transform.GetChild (i).GetComponent<SpriteRenderer> () != null) {
				SpriteRenderer tempSPR = cust.transform.GetChild (i).GetComponent<SpriteRenderer> ();
				tempSPR.sortingOrder = tempSPR.sortingOrder + layerAdd;
			}
		}
		// Only the active face's sprites are shifted, so a face switched on later keeps its old
		// order.
		for (int i = 0; i < expression.transform.childCount; i++) {
			if (expression.transform.GetChild (i).gameObject.activeSelf) {
				foreach (Transform child in expression.transform.GetChild(i).transform) {
					SpriteRenderer tempSPR = child.GetComponent<SpriteRenderer> ();
					tempSPR.sortingOrder = tempSPR.sortingOrder + layerAdd;
				}
			}
		}
		// In the tutorial, the prompt and its smile sprites shift as well.
		if (PlayerPrefsX.GetBool ("isTuotialActive")) {
			SpriteRenderer tempSPR = OrderPrompt.GetComponent<SpriteRenderer> ();
			tempSPR.sortingOrder = tempSPR.sortingOrder + layerAdd;

			SpriteRenderer tempSPR1 = OrderPrompt.transform.Find("smile1").GetComponent<SpriteRenderer> ();
			tempSPR1.sortingOrder = tempSPR1.sortingOrder + layerAdd;
			SpriteRenderer tempSPR11 = OrderPrompt.transform.Find("smile1/bg").GetComponent<SpriteRenderer> ();
			tempSPR11.sortingOrder = tempSPR11.sortingOrder + layerAdd;

			SpriteRenderer tempSPR2 = OrderPrompt.transform.Find("smile2").GetComponent<SpriteRenderer> ();
			tempSPR2.sortingOrder = tempSPR2.sortingOrder + layerAdd;
			SpriteRenderer tempSPR21 = OrderPrompt.transform.Find("smile2/bg").GetComponent<SpriteRenderer> ();
			tempSPR21.sortingOrder = tempSPR21.sortingOrder + layerAdd;

			SpriteRenderer tempSPR3 = OrderPrompt.transform.Find("smile3").GetComponent<SpriteRenderer> ();
			tempSPR3.sortingOrder = tempSPR3.sortingOrder + layerAdd;
			SpriteRenderer tempSPR31 = OrderPrompt.transform.Find("smile3/bg").GetComponent<SpriteRenderer> ();
			tempSPR31.sortingOrder = tempSPR31.sortingOrder + layerAdd;
		}
	}

	/// <summary>
	/// After 0.4 s it regroups the items still tagged "serve" around OrderPlace over 0.2 s. Two
	/// left go 0.4 above and 0.5 below it, and one left goes onto it.
	/// </summary>
	IEnumerator ForOrder1Move(){
		
		yield return new WaitForSeconds (0.4f);

		if ((OrderItem [1] != null) && (OrderItem [2] != null)) {
			if (OrderItem [1].tag == "serve" && OrderItem [2].tag == "serve") {
				LeanTween.move (OrderItem [1], new Vector3 (OrderPlace.transform.position.x, OrderPlace.transform.position.y + 0.4f, 0), 0.2f);
				LeanTween.move (OrderItem [2], new Vector3 (OrderPlace.transform.position.x, OrderPlace.transform.position.y - 0.5f, 0), 0.2f);
			} else if (OrderItem [1].tag == "served" && OrderItem [2].tag == "serve") {
				LeanTween.move (OrderItem [2], OrderPlace.transform.position, 0.2f);
			} else if (OrderItem [1].tag == "serve" && OrderItem [2].tag == "served") {
				LeanTween.move (OrderItem [1], OrderPlace.transform.position, 0.2f);
			} 
		} else if ((OrderItem [2] == null)&&(OrderItem [1] != null)) {
			if (OrderItem [1].tag == "serve") {
				LeanTween.move (OrderItem [1], OrderPlace.transform.position, 0.2f);
			}
		}
		StopCoroutine ("ForOrder1Move");
	}

	/// <summary>
	/// Same regrouping as ForOrder1Move once slot 1 is served; OrderItem[0] is always set whenever
	/// slot 1 is.
	/// </summary>
	IEnumerator ForOrder2Move(){
		
		yield return new WaitForSeconds (0.4f);

		if(OrderItem [2] != null){
			if (OrderItem [0].tag == "serve" && OrderItem [2].tag == "serve") {
				LeanTween.move (OrderItem [0], new Vector3(OrderPlace.transform.position.x,OrderPlace.transform.position.y+0.4f,0), 0.2f);
				LeanTween.move (OrderItem [2], new Vector3(OrderPlace.transform.position.x,OrderPlace.transform.position.y-0.5f,0), 0.2f);
			} else if (OrderItem [0].tag == "served" && OrderItem [2].tag == "serve") {
				LeanTween.move (OrderItem [2], OrderPlace.transform.position, 0.2f);
			} else if (OrderItem [0].tag == "serve" && OrderItem [2].tag == "served") {
				LeanTween.move (OrderItem [0], OrderPlace.transform.position, 0.2f);
			} 
		}
		else if ((OrderItem [2] == null)){
			if(OrderItem [0].tag == "serve") {
				LeanTween.move (OrderItem [0], OrderPlace.transform.position, 0.2f);
			}
		}
		StopCoroutine ("ForOrder2Move");
	}

	/// <summary>
	/// Slot 2 exists only when slots 0 and 1 do, so neither is null-checked here.
	/// </summary>
	IEnumerator ForOrder3Move(){

		yield return new WaitForSeconds (0.4f);


		if (OrderItem [1].tag == "serve" && OrderItem [0].tag == "serve") {
			LeanTween.move (OrderItem [1], new Vector3(OrderPlace.transform.position.x,OrderPlace.transform.position.y+0.4f,0), 0.2f);
			LeanTween.move (OrderItem [0], new Vector3(OrderPlace.transform.position.x,OrderPlace.transform.position.y-0.5f,0), 0.2f);
		} else if (OrderItem [1].tag == "serve" && OrderItem [0].tag == "served") {
			LeanTween.move (OrderItem [1], OrderPlace.transform.position, 0.2f);
		} else if (OrderItem [0].tag == "serve" && OrderItem [1].tag == "served") {
			LeanTween.move (OrderItem [0], OrderPlace.transform.position, 0.2f);
		} 
		StopCoroutine ("ForOrder3Move");
	}
}

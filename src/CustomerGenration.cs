/*
 * Spawns customers into numbered screen slots, stepping through a prefab array from a random
 * starting index until a per-level quota is reached. Start prepares the slots and, online, gives
 * each slot's bill object a network view; after five seconds, offline play fills every slot unless
 * the tutorial flag is set, while online and tutorial play wait for startGenerationFor_online or
 * startGenerationFor_tut. generate_Customer checks the quota and starts generate_Customer_enum.
 * That coroutine places the customer, keeps it hidden for a random delay and, online, gives it a
 * network view and sends its prefab index and view id. isCashOnScreen and allCustomerCashCompleted
 * decide when an offline level ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CustomerGenration : MonoBehaviour {
	public GameObject[] allCustomers;
	private int onScreenCustomers;
	public GameObject[] customer_place;
	public GameObject[] generatedCustomer;
	/// <summary>
	/// Static count of customers spawned this round, compared with total_customer and reset to zero
	/// whenever a new round starts.
	/// </summary>
	public static int current_customerNo;
	private int selectRendom;
	private int total_customer;
	private int[] initial_xPos = new int[] { -12, -12 };
	private int[] initial_xPosOnline = new int[] { -12, -12 };
	private sendRPCAndHandleEnemy SRPC;
	public static List<GameObject> CustomerList;

	private IEnumerator Start() {
		CustomerList = new List<GameObject> ();

		if (!GamePlayHandling.isOfflineMode) {
			customer_place [0] = transform.Find ("online/place1").gameObject;
			customer_place [1] = transform.Find ("online/place2").gameObject;
		}
		onScreenCustomers = 2;
		current_customerNo = 0;
		total_customer = DataEntry.levelTotal_customer;
		generatedCustomer = new GameObject[onScreenCustomers];
		// Starting prefab index. After each spawn it moves forward and wraps, so with four prefabs
		// a start of 2 gives prefabs 2, 3, 0, 1.
		selectRendom = Random.Range (0, allCustomers.Length);

		if (!GamePlayHandling.isOfflineMode) {
			SRPC = GameObject.Find ("PhotonViewNEnemy").GetComponent<sendRPCAndHandleEnemy> ();

			for (int i = 0; i < onScreenCustomers; i++) {
				customer_place[i].transform.Find("bill_amount").gameObject.AddComponent<PhotonView>();
				int id = PhotonNetwork.AllocateViewID();
				customer_place[i].transform.Find("bill_amount").gameObject.GetComponent<PhotonView>().viewID = id;
			}
		}

		yield return new WaitForSeconds(5f);
		if (GamePlayHandling.isOfflineMode && !PlayerPrefsX.GetBool("isTuotialActive")) {
			// Slot numbers are 1-based, and every array lookup uses custNo - 1.
			for (int i = 1; i <= onScreenCustomers; i++) {
				generate_Customer (i);
			}
		}
	}

	public void startGenerationFor_online() {
		total_customer = DataEntry.levelTotal_customer;
		for (int i = 1; i <= onScreenCustomers; i++) {
			generate_Customer (i);
		}
	}

	public void startGenerationFor_tut() {
		// The tutorial uses only slot 1 with a quota of two, although generatedCustomer still has
		// two entries.
		onScreenCustomers = 1;
		total_customer = 2;
		current_customerNo = 0;
		for (int i = 1; i <= onScreenCustomers; i++) {
			generate_Customer (i);
		}
	}

	public void generate_Customer(int custNo) {
		if (!GameUIHandling.isStopEverything) {
			// Once the quota is reached, offline play ends the level only if no bill is still
			// shown; online play resets the count, reloads the level data for another round and
			// brings that round's first customer to this slot.
			if (current_customerNo >= total_customer) {
				if (GamePlayHandling.isOfflineMode) {
					if (!isCashOnScreen ()) {
						GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().checkForLevelOver (1);
					}
				} else {
					current_customerNo = 0;
					GameObject.Find ("PlayMode").GetComponent<DataEntry> ().levelDataEntry (levelScreen_first.selectedLevel);
					StartCoroutine (generate_Customer_enum (custNo));
				}
			} else {
				StartCoroutine (generate_Customer_enum (custNo));
			}
		}
	}

	public IEnumerator generate_Customer_enum(int custNo) {
		int sendNo = 0;
		// A slot that still holds a customer is skipped and no counter moves. The quota is checked
		// again here because it can change between the call and this coroutine.
		if (current_customerNo < total_customer && generatedCustomer[custNo - 1] == null) {
			generatedCustomer[custNo - 1] = Instantiate (allCustomers[selectRendom]) as GameObject;
			sendNo = selectRendom;
			selectRendom++;
			current_customerNo++;
			CustomerList.Add (generatedCustomer [custNo - 1]);
			if (selectRendom >= allCustomers.Length) {
				selectRendom = 0;
			}

			int xPosIndex = Random.Range(0, initial_xPos.Length);
			generatedCustomer[custNo - 1].GetComponent<CustomerHandling>().initial_pos = new Vector3(initial_xPos[xPosIndex], customer_place[custNo - 1].transform.position.y, 0f);
			generatedCustomer[custNo - 1].GetComponent<CustomerHandling>().final_pos = customer_place[custNo - 1].transform.position;

			generatedCustomer[custNo - 1].GetComponent<CustomerHandling> ().bill_obj = customer_place[custNo - 1].transform.Find("bill_amount").gameObject;
			generatedCustomer[custNo - 1].GetComponent<CustomerHandling>().cust_no = custNo;
			// The customer is given the running count after the increment, so the first spawn of a
			// round gets 1.
			generatedCustomer[custNo - 1].GetComponent<CustomerHandling>().current_customerNo = current_customerNo;
			generatedCustomer[custNo - 1].transform.parent = transform;
			// It stays hidden until the delay ends. If isStopEverything is set during the wait, it
			// is never shown.
			generatedCustomer[custNo - 1].SetActive (false);

			// Integer Random.Range excludes its maximum, so the delay is a whole number from 0 to
			// 4 seconds.
			int delay = Random.Range (0, 5);
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				delay = 0;
			}

			yield return new WaitForSeconds (delay);

			if (!GameUIHandling.isStopEverything) {
				generatedCustomer [custNo - 1].SetActive (true);
			}
			if (!GamePlayHandling.isOfflineMode) {
				generatedCustomer [custNo - 1].AddComponent<PhotonView> ();
				int id = PhotonNetwork.AllocateViewID ();
				generatedCustomer [custNo - 1].GetComponent<PhotonView> ().viewID = id;
				generatedCustomer [custNo - 1].GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				generatedCustomer [custNo - 1].GetComponent<PhotonView> ().ObservedComponents.Add (generatedCustomer [custNo - 1].transform);
				generatedCustomer [custNo - 1].GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				generatedCustomer [custNo - 1].GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;
		
				// sendNo holds the prefab index from before the increment, so the receiver can
				// match this customer's prefab and view id.
				SRPC.sendCustomerData (sendNo, id);
			}
		}
		// This runs even when no customer was spawned.
		if (PlayerPrefsX.GetBool ("isTuotialActive")) {
			GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut7").gameObject.SetActive (false);
		}
	}


	public bool isCustomerOnScreen() {
		// Returns true as soon as any slot holds an active customer. Slots that are empty or
		// hidden do not count.
		for (int i = 0; i < generatedCustomer.Length; i++) {
			if (generatedCustomer[i] != null && generatedCustomer[i].activeSelf) {
				return true;
			}
		}
		return false;
	}

	public bool isCashOnScreen() {
		for (int i = 0; i < customer_place.Length; i++) {
			if (customer_place[i] != null && customer_place [i].transform.Find ("bill_amount").gameObject.activeSelf) {
				return true;
			}
		}
		return false;
	}

	public void allCustomerCashCompleted() {
		// Offline only: the level ends once the quota is met and no bill object is still active.
		if (current_customerNo >= total_customer && GamePlayHandling.isOfflineMode && !isCashOnScreen()) {
			GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().checkForLevelOver (1);
		}
	}

}

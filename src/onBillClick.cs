/*
 * Handles a customer's bill. When the bill becomes active it is collected automatically after half
 * a second, or sooner by a click, and both routes go through CashX. CashX adds payAmount to the
 * level earnings: offline it also adds to the saved Total_Cash, and online it adds the tip and
 * sends the score through sendRPCAndHandleEnemy. It then frees the customer's slot and hides the
 * bill. Start looks up SRPC and the PhotonView only when not in offline mode.
 */
using UnityEngine;
using System.Collections;

public class onBillClick : Photon.PunBehaviour {
	public int payAmount;
	public int custNo;
	private sendRPCAndHandleEnemy SRPC;
	private PhotonView photonView;
	void Start(){
		if(!GamePlayHandling.isOfflineMode){
			SRPC = GameObject.Find ("PhotonViewNEnemy").GetComponent<sendRPCAndHandleEnemy> ();
			photonView = GetComponent<PhotonView> ();
		}
	}


	void TimeOutCashCollect(){
		StartCoroutine ("CashCollect");
	}
	IEnumerator CashCollect(){
		yield return new WaitForSeconds(.5f);
        CashX();
		StopCoroutine ("CashCollect");
	}
	/// <summary>
	/// Each activation schedules a fresh automatic collection and hides the parent's anim child;
	/// CashX shows it again.
	/// </summary>
	void OnEnable(){
		TimeOutCashCollect ();
		if(transform.parent.Find ("anim") != null){
			transform.parent.Find ("anim").gameObject.SetActive (false);
		}
	}
   
    /// <summary>
    /// Lets a remote call show or hide this bill.
    /// </summary>
    [PunRPC]
	void activeBill(bool isactive,PhotonPlayer pp){
		gameObject.SetActive (isactive);
	}

	void OnMouseDown(){
        CashX();
	}
    /// <summary>
    /// Deactivating the object at the end also stops a pending CashCollect coroutine, so a click
    /// before the half second prevents a second automatic collection.
    /// </summary>
    void CashX(){
        transform.parent.Find("anim").gameObject.SetActive(true);
        DataEntry.levelcurrent_earning = DataEntry.levelcurrent_earning + payAmount;
        SoundManager.Static.CoinCollectSoundPlay();
        if (GamePlayHandling.isOfflineMode)
        {
            SoundManager.Static.CoinCollectSoundPlay();
            GameObject.Find("UI Root").GetComponent<GameUIHandling>().resetCurrentTargetLabel();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + payAmount);
        }
        else
        {
            // Online, the pending tip is added and then zeroed so it counts once. The earnings are
            // written and read back under the DataEntry.levelcurrent_earning key before being sent
            // as the current score.
            DataEntry.levelcurrent_earning = DataEntry.levelcurrent_earning + DataEntry.leveltip;
            PlayerPrefs.SetInt("DataEntry.levelcurrent_earning", DataEntry.levelcurrent_earning);
            DataEntry.levelcurrent_earning = PlayerPrefs.GetInt("DataEntry.levelcurrent_earning");
            DataEntry.leveltip = 0;

            GameObject.Find("UI Root").GetComponent<GameUIHandling>().resetCurrentTargetLabel();
            SRPC.sendCurrentScore(DataEntry.levelcurrent_earning);
        }
        // Zeroing payAmount means any repeated call adds nothing more from this bill.
        payAmount = 0;

        // During the tutorial, the customer is regenerated only while step tut17 is showing.
        // Otherwise the tutorial moves from tut8 and tut9 to tut10 and the slot is left as it is.
        if (PlayerPrefsX.GetBool("isTuotialActive"))
        {
            if (GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut17").gameObject.activeSelf)
            {  //cash_came
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut17").gameObject.SetActive(false);
                GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[custNo - 1] = null;
                GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(custNo);
            }
            else
            {//if_not_fail
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut8").gameObject.SetActive(false);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut9").gameObject.SetActive(false);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut10").gameObject.SetActive(true);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut10").gameObject.SetActive(true);
            }

        }
        else
        {
            // custNo is 1-based: custNo 3 clears generatedCustomer[2] and then generates customer
            // 3.
            GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[custNo - 1] = null;
            GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(custNo);
        }

        gameObject.SetActive(false);
    }
}

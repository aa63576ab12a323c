/*
 * Mirrors an opponent's kitchen in a two-player Photon match and agrees on a shared level and
 * upgrade set. Local events (spawned items, customers, score, time, fryer state, level number,
 * upgrade data) go to the other players as RPCs, and the [PunRPC] handlers rebuild them here on
 * the "EnemyCamera" layer. On a normal entry each client picks a random level number and sends it.
 * A receiver keeps the larger number, loads that level and replies with its upgrade string. The
 * merged upgrades then lay out both kitchens, start the level and are saved in room properties. A
 * client that rejoins rebuilds from those properties and sends no score or time for two seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Needs a PhotonView on the same object, because Start caches it and every send goes through it.
/// The RPC names passed as strings must match the [PunRPC] method names below exactly.
/// </summary>
public class sendRPCAndHandleEnemy : Photon.PunBehaviour
{
    /// <summary>
    /// Prefabs for items sent by the opponent; the wire item number is 1-based, so item 1 builds
    /// allItems[0].
    /// </summary>
    public GameObject[] allItems;
    /// <summary>
    /// Prefabs for opponent customers, indexed from zero as sent.
    /// </summary>
    public GameObject[] allCustomers;
    /// <summary>
    /// Set in Start; every send method depends on it, so none may run before Start.
    /// </summary>
    PhotonView photonView;

    /// <summary>
    /// Shows the opponent's score each time setOtherScore arrives.
    /// </summary>
    public UILabel otherScore;
    /// <summary>
    /// Holds the level data, the upgrade sprite arrays, the local player's own kitchen objects and
    /// the merged *_online values that this class writes and reads.
    /// </summary>
    public DataEntry DE;

    /// <summary>
    /// The opponent's kitchen objects, laid out by setGamePlayData_otherPlayer. The DE fields with
    /// the same names are the local player's own objects.
    /// </summary>
    public GameObject[] tikkkiPan;
    public GameObject[] sasPan;
    public GameObject[] drinkMachine;
    public GameObject[] cupcake;
    public GameObject[] topping;
    public GameObject[] bugerLock;
    public GameObject[] hotdogLock;

    /// <summary>
    /// Single opponent objects whose sprites follow the merged upgrade numbers.
    /// </summary>
    public GameObject tikkiRaw;
    public GameObject sasRaw;
    public GameObject burgerBun_table;
    public GameObject hotdog_table;
    public GameObject fryerMachine;

    /// <summary>
    /// The local random pick (2 to 49), raised to any larger number received. It is saved to the
    /// room as "levelrandom_no" and read back on a rejoin.
    /// </summary>
    int levelrandom_no;
    public GameUIHandling GUIH;
    /// <summary>
    /// While true, sendCurrentScore and sendCurrentTime send nothing. It is set only on a forced
    /// rejoin and cleared by WaitForTwoSeconds.
    /// </summary>
    public bool WaitFor2Seconds;

    void Start()
    {
        // Cached before sendRandomNo below, which sends through it.
        photonView = GetComponent<PhotonView>();
        Engine.isConnecting = false;
        // A normal entry negotiates the level with the peer; a forced rejoin rebuilds the level
        // from the room's stored properties instead.
        if (!GamePlayHandling.JoinedRoomForceFully)
        {
            // Random.Range with int arguments excludes the maximum, so the pick is 2 to 49. If
            // this side picks 17 and the peer sends 30, setRandomLevel_no moves both sides to 30.
            levelrandom_no = Random.Range(2, 50);
            Debug.Log("levelrandom_no 11:" + levelrandom_no);
            WaitFor2Seconds = false;
            GamePlayHandling.JoinedRoomForceFully = false;
            Engine.FirstCheckPrevious = false;
            // Sends only when already in a room; outside a room the number is not sent from here.
            sendRandomNo();

            if (PhotonNetwork.room != null)
            {
                Debug.Log("Photon romm "+PhotonNetwork.room.Name );
            }else{
                Debug.Log("Photon romm null");
            }

            // A disconnect flag set before this scene loaded sends the player back home. It first
            // leaves the room and marks that no user was found.
            if (Engine.isPlayerDisconnected)
            {
                Debug.Log("hello player disconeected");
                Engine.isNoUserFound = true;
                Engine.isPlayerDisconnected = false;
                PhotonNetwork.LeaveRoom();
                Debug.Log("play modewewwqeww ");
                Application.LoadLevel("home");
            }

        }
        else
        {
            Debug.Log("Joineed Room ForceFully ");
            // Cleared so that the next load of this scene takes the normal path.
            GamePlayHandling.JoinedRoomForceFully = false;
            Engine.FirstCheckPrevious = false;
            // Blocks score and time sends until setForceFullyGameData schedules WaitForTwoSeconds.
            WaitFor2Seconds = true;
            HandleForceFullyEntry();
        }

        

    }


    //---------------------RPC data send-------------------------------

    /// <summary>
    /// When you joined in a room immediately send RPC call for items.
    /// </summary>
    public void sendRPC_data(int itemNo, string name, int photonID, Vector3 pos, Vector3 size)
    {
        // Each send method silently does nothing outside a room.
        if (PhotonNetwork.room != null)
        {
            // Others excludes the sender, so only the opponent builds the copy. The local player
            // is appended to match the PhotonPlayer parameter of the handler.
            photonView.RPC("checkForRequiredItem", PhotonTargets.Others, itemNo, name, photonID, pos, size, PhotonNetwork.player);
        }
    }

    /// <summary>
    /// When you joined in a room immediately send RPC call for customers.
    /// </summary>
    public void sendCustomerData(int selectedCustNo, int photonID)
    {
        if (PhotonNetwork.room != null)
        {
            // selectedCustNo is zero-based; the receiver drops values outside allCustomers.
            photonView.RPC("generateEnemyCustomer", PhotonTargets.Others, selectedCustNo, photonID, PhotonNetwork.player);
        }
    }

    /// <summary>
    /// send RPC call for the current score.
    /// </summary>
    public void sendCurrentScore(int currentScore)
    {
        // Score and time updates are dropped during the rejoin window.
        if (!WaitFor2Seconds)
        {
            if (PhotonNetwork.room != null)
            {
                photonView.RPC("setOtherScore", PhotonTargets.Others, currentScore, PhotonNetwork.player);
            }
        }
    }

    /// <summary>
    /// The receiver replaces its static level time with this value and takes the sender's nickname
    /// as the enemy name.
    /// </summary>
    public void sendCurrentTime(int currentTime)
    {
        if (!WaitFor2Seconds)
        {
            if (PhotonNetwork.room != null)
            {
                photonView.RPC("setOtherTime", PhotonTargets.Others, currentTime, PhotonNetwork.player);
            }
        }
    }

    /// <summary>
    /// Tells the opponent to show or hide the fry sprite on its copy of this player's fryer.
    /// </summary>
    public void sendFryerAnim(bool istrue)
    {
        if (PhotonNetwork.room != null)
        {
            photonView.RPC("setFryerAnim", PhotonTargets.Others, istrue, PhotonNetwork.player);
        }
    }

    /// <summary>
    /// Called from Start on a normal entry; the receiver keeps the larger of the two numbers.
    /// </summary>
    public void sendRandomNo()
    {
        if (PhotonNetwork.room != null)
        {
            photonView.RPC("setRandomLevel_no", PhotonTargets.Others, levelrandom_no, PhotonNetwork.player);
        }
    }

    /// <summary>
    /// Called from setRandomLevel_no once the level is loaded. The receiving setGamePlayData needs
    /// at least 26 '#'-separated integers, or it ignores the call.
    /// </summary>
    public void sendGameData()
    {
        if (PhotonNetwork.room != null)
        {
            photonView.RPC("setGamePlayData", PhotonTargets.Others, DE.sendUpgradeValueToOtherPlayer(), PhotonNetwork.player);
        }
    }


    //---------------------RPC data get-------------------------------


    
    
    /// <summary>
    /// Shows or hides the fry on the enemy fryer.
    /// </summary>
    /// <param name="istrue">whether the fry is shown.</param>
    /// <param name="pp">player detail.</param>
    [PunRPC]
    void setFryerAnim(bool istrue, PhotonPlayer pp)
    {
        // The opponent fryer must have a child at "Fry_maker/fry" for either branch to work.
        if (istrue)
        {
            fryerMachine.transform.Find("Fry_maker/fry").gameObject.SetActive(true);
        }
        else
        {
            fryerMachine.transform.Find("Fry_maker/fry").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// set score of enemy.
    /// </summary>
    [PunRPC]
    void setOtherScore(int currentScore, PhotonPlayer pp)
    {
        // Stored in a static field as well as shown on the label, so other code can read the
        // opponent's score.
        GamePlayHandling.otherScore = currentScore;
        otherScore.text = currentScore.ToString();
    }
    [PunRPC]
    void setOtherTime(int currentTime, PhotonPlayer pp)
    {
        // An empty nickname keeps the enemy name already stored.
        if (pp.NickName != string.Empty)
        {
            Engine.enemyName = pp.NickName;
        }
        // The received value replaces the static level time outright.
        DataEntry.level_time = currentTime;
    }

    /// <summary>
    	/// Creates the enemy item sent by the other player.
    	/// </summary>
    	/// <param name="itemNo">item name in array</param>
    	/// <param name="photonID">photon ID.</param>
    	/// <param name="pos"> current position of the object.</param>
    	/// <param name="size">current size of the object.</param>
    [PunRPC]
    void checkForRequiredItem(int itemNo, string name, int photonID, Vector3 pos, Vector3 size, PhotonPlayer pp)
    {
        // The check matches the 1-based numbering. With 10 prefabs, item 10 builds allItems[9],
        // while 0 or 11 is ignored.
        if (itemNo < 1 || itemNo > allItems.Length)
        {
            return;
        }

        GameObject items = Instantiate(allItems[itemNo - 1]) as GameObject;
        // The copy takes the sender's name rather than the prefab clone name.
        items.name = name;
        // Parented under this object, so the copy moves with the enemy view's root.
        items.transform.parent = this.transform;

        if (items.GetComponent<BoxCollider>() != null)
        {
            // The collider is turned off so the copy receives no collider hits on this side.
            items.GetComponent<BoxCollider>().enabled = false;
        }
        items.transform.position = pos;
        // The copy takes the size the sender's item has.
        items.transform.localScale = size;
        // Only the root and its direct children move to the "EnemyCamera" layer; deeper
        // descendants keep the prefab's layer.
        items.layer = LayerMask.NameToLayer("EnemyCamera");
        if (items.transform.childCount > 0)
        {
            foreach (Transform child in items.transform)
            {
                child.gameObject.layer = LayerMask.NameToLayer("EnemyCamera");
            }
        }
        // The new PhotonView takes the sender's view ID, so PUN routes the sender's serialized
        // updates to this copy. It observes only the transform and syncs position alone, so later
        // rotation or scale changes on the sender are not mirrored.
        items.AddComponent<PhotonView>();
        items.GetComponent<PhotonView>().viewID = photonID;
        items.GetComponent<PhotonView>().ObservedComponents = new System.Collections.Generic.List<Component>();
        items.GetComponent<PhotonView>().ObservedComponents.Add(items.transform);
        items.GetComponent<PhotonView>().synchronization = ViewSynchronization.Unreliable;
        items.GetComponent<PhotonView>().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

    }

    /// <summary>
    /// Creates the enemy customer sent by the other player.
    /// </summary>
    /// <param name="selectedCustNo">customer object name in array.</param>
    /// <param name="photonID">photon ID.</param>
    [PunRPC]
    void generateEnemyCustomer(int selectedCustNo, int photonID, PhotonPlayer pp)
    {
        // Zero-based, unlike item numbers; out-of-range values are ignored.
        if (selectedCustNo < 0 || selectedCustNo >= allCustomers.Length)
        {
            return;
        }
        GameObject customer = Instantiate(allCustomers[selectedCustNo]) as GameObject;
        customer.transform.parent = this.transform;
        // The prefab root must have a BoxCollider, because it is accessed without a null check.
        customer.GetComponent<BoxCollider>().enabled = false;
        customer.AddComponent<PhotonView>();
        customer.layer = LayerMask.NameToLayer("EnemyCamera");
        // Relayers the root and up to four levels of descendants; anything deeper keeps the
        // prefab's layer.
        if (customer.transform.childCount > 0)
        {
            foreach (Transform child in customer.transform)
            {
                child.gameObject.layer = LayerMask.NameToLayer("EnemyCamera");

                foreach (Transform child1 in child)
                {
                    child1.gameObject.layer = LayerMask.NameToLayer("EnemyCamera");

                    foreach (Transform child2 in child1)
                    {
                        child2.gameObject.layer = LayerMask.NameToLayer("EnemyCamera");

                        foreach (Transform child3 in child2)
                        {
                            child3.gameObject.layer = LayerMask.NameToLayer("EnemyCamera");
                        }
                    }
                }
            }
        }

        // Tagged "enemy" so code looking for that tag can tell opponent customers apart.
        customer.tag = "enemy";
        customer.GetComponent<PhotonView>().viewID = photonID;
        customer.GetComponent<PhotonView>().ObservedComponents = new System.Collections.Generic.List<Component>();
        customer.GetComponent<PhotonView>().ObservedComponents.Add(customer.transform);
        // Customer positions use reliable delta-compressed sync, while item copies use unreliable
        // sync.
        customer.GetComponent<PhotonView>().synchronization = ViewSynchronization.ReliableDeltaCompressed;
        customer.GetComponent<PhotonView>().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;
    }

    /// <summary>
    /// Sets the random level number.
    /// </summary>
    /// <param name="r_no">Originally send level.</param>
    /// <param name="pp">player detail.</param>
    [PunRPC]
    void setRandomLevel_no(int r_no, PhotonPlayer pp)
    {
        // Both sides end on the larger number. Local 12 with 30 received becomes 30; 5 received
        // keeps 12; equal numbers change nothing.
        if (levelrandom_no < r_no)
        {
            levelrandom_no = r_no;
        }

        // The level is loaded before sendGameData, and the level time is reset to 60.
        levelScreen_first.selectedLevel = levelrandom_no;
        DE.levelDataEntry(levelrandom_no);
        DataEntry.level_time = 60;
        // Every received level number triggers a reply with this side's upgrade data; that reply
        // starts the level on the peer.
        sendGameData();
    }


    void HandleForceFullyEntry()
    {
        // Stays empty if the room has no "AllValues". An empty string splits into one field, so
        // the parse fails and the level is not started.
        string levelData = string.Empty;
        if (PhotonNetwork.room != null)
        {
            // If the key is missing, levelrandom_no keeps its int default of 0, and that 0 is what
            // gets loaded below.
            if (PhotonNetwork.room.customProperties.ContainsKey("levelrandom_no"))
            {

                // The cast assumes the property was stored as an int, as
                // SetLevelNumberInHashtable stores it.
                levelrandom_no = (int)PhotonNetwork.room.customProperties["levelrandom_no"];
                Debug.Log("HandleForceFullyEntry levelrandom_no " + levelrandom_no);

            }
        }


        if (PhotonNetwork.room != null)
        {
            if (PhotonNetwork.room.customProperties.ContainsKey("AllValues"))
            {

                // The merged upgrade string written by SetLevelNumberInHashtable.
                levelData = (string)PhotonNetwork.room.customProperties["AllValues"];
                Debug.Log("HandleForceFullyEntry levelData " + levelData);

            }
        }
       

        // The level is loaded first, because setForceFullyGameData reads DE.levelItems for its
        // clamps.
        levelScreen_first.selectedLevel = levelrandom_no;
        DE.levelDataEntry(levelrandom_no);
        setForceFullyGameData(levelData);
       
    }

    void setForceFullyGameData(string upgradeString)
    {

        // Uses the same merge, clamp and timing rules as setGamePlayData. It does not lay out the
        // opponent kitchen or write room properties.
        int[] upgradeValues = ParseUpgradeValues(upgradeString);
        // A missing or malformed string stops here, so the level is not started; the send block
        // is still cleared two seconds later.
        if (upgradeValues == null)
        {
            Invoke("WaitForTwoSeconds", 2f);
            return;
        }

        // Each field takes the higher of the received value and the local PlayerPrefs value, and
        // PlayerPrefs.GetInt gives 0 for a missing key. If 2 is received and 3 is stored, the
        // result is 3. Field indexes follow the order UpgradeValueofPlayer writes.
        if (upgradeValues[0] > PlayerPrefs.GetInt("TikkiPanCount_first"))
        {
            DE.tikkiPanCount_online = upgradeValues[0];
        }
        else
        {
            DE.tikkiPanCount_online = PlayerPrefs.GetInt("TikkiPanCount_first");
        }

        if (upgradeValues[1] > PlayerPrefs.GetInt("TikkiPanUpgradeNo_first"))
        {
            DE.tikkiPanUpgradeNo_online = upgradeValues[1];
        }
        else
        {
            DE.tikkiPanUpgradeNo_online = PlayerPrefs.GetInt("TikkiPanUpgradeNo_first");
        }



        if (upgradeValues[2] > PlayerPrefs.GetInt("SauPanCount_first"))
        {
            DE.sasPanCount_online = upgradeValues[2];
        }
        else
        {
            DE.sasPanCount_online = PlayerPrefs.GetInt("SauPanCount_first");
        }

        if (upgradeValues[3] > PlayerPrefs.GetInt("sasPanUpgradeNo_first"))
        {
            DE.sasPanUpgradeNo_online = upgradeValues[3];
        }
        else
        {
            DE.sasPanUpgradeNo_online = PlayerPrefs.GetInt("sasPanUpgradeNo_first");
        }

        if (upgradeValues[4] > PlayerPrefs.GetInt("FryCount_first"))
        {
            DE.fryMachineCount_online = upgradeValues[4];
        }
        else
        {
            DE.fryMachineCount_online = PlayerPrefs.GetInt("FryCount_first");
        }

        if (upgradeValues[5] > PlayerPrefs.GetInt("fryMachineUpgradeNo_first"))
        {
            DE.fryMachineUpgradeNo_online = upgradeValues[5];
        }
        else
        {
            DE.fryMachineUpgradeNo_online = PlayerPrefs.GetInt("fryMachineUpgradeNo_first");
        }

        if (upgradeValues[6] > PlayerPrefs.GetInt("DrinkMachineCount_first"))
        {
            DE.drinkMachineCount_online = upgradeValues[6];
        }
        else
        {
            DE.drinkMachineCount_online = PlayerPrefs.GetInt("DrinkMachineCount_first");
        }

        if (upgradeValues[7] > PlayerPrefs.GetInt("drinkMachineUpgradeNo_first"))
        {
            DE.drinkMachineUpgradeNo_online = upgradeValues[7];
        }
        else
        {
            DE.drinkMachineUpgradeNo_online = PlayerPrefs.GetInt("drinkMachineUpgradeNo_first");
        }
        
        if (upgradeValues[8] > PlayerPrefs.GetInt("isCupcake1Bought"))
        {
            DE.iscupcake1Bought_online = upgradeValues[8];
        }
        else
        {
            DE.iscupcake1Bought_online = PlayerPrefs.GetInt("isCupcake1Bought");
        }

        if (upgradeValues[9] > PlayerPrefs.GetInt("cupcake1UpdateNo_first"))
        {
            DE.cupcake1UpgradeNo_online = upgradeValues[9];
        }
        else
        {
            DE.cupcake1UpgradeNo_online = PlayerPrefs.GetInt("cupcake1UpdateNo_first");
        }

        if (upgradeValues[10] > PlayerPrefs.GetInt("isCupcake2Bought"))
        {
            DE.iscupcake2Bought_online = upgradeValues[10];
        }
        else
        {
            DE.iscupcake2Bought_online = PlayerPrefs.GetInt("isCupcake2Bought");
        }

        if (upgradeValues[11] > PlayerPrefs.GetInt("cupcake2UpdateNo_first"))
        {
            DE.cupcake2UpgradeNo_online = upgradeValues[11];
        }
        else
        {
            DE.cupcake2UpgradeNo_online = PlayerPrefs.GetInt("cupcake2UpdateNo_first");
        }

        if (upgradeValues[12] > PlayerPrefs.GetInt("isTomatoBought"))
        {
            DE.isTomatoBought_online = upgradeValues[12];
        }
        else
        {
            DE.isTomatoBought_online = PlayerPrefs.GetInt("isTomatoBought");
        }

        if (upgradeValues[13] > PlayerPrefs.GetInt("tomatoUpdateNo_first"))
        {
            DE.tomatoUpdateNo_online = upgradeValues[13];
        }
        else
        {
            DE.tomatoUpdateNo_online = PlayerPrefs.GetInt("tomatoUpdateNo_first");
        }

        if (upgradeValues[14] > PlayerPrefs.GetInt("isLattuceBought"))
        {
            DE.isLattuceBought_online = upgradeValues[14];
        }
        else
        {
            DE.isLattuceBought_online = PlayerPrefs.GetInt("isLattuceBought");
        }

        if (upgradeValues[15] > PlayerPrefs.GetInt("lattuceUpdateNo_first"))
        {
            DE.lattuceUpdateNo_online = upgradeValues[15];
        }
        else
        {
            DE.lattuceUpdateNo_online = PlayerPrefs.GetInt("lattuceUpdateNo_first");
        }

        if (upgradeValues[16] > PlayerPrefs.GetInt("isSauceBought"))
        {
            DE.isSauceBought_online = upgradeValues[16];
        }
        else
        {
            DE.isSauceBought_online = PlayerPrefs.GetInt("isSauceBought");
        }

        if (upgradeValues[17] > PlayerPrefs.GetInt("ketchupUpdateNo_first"))
        {
            DE.ketchupUpdateNo_online = upgradeValues[17];
        }
        else
        {
            DE.ketchupUpdateNo_online = PlayerPrefs.GetInt("ketchupUpdateNo_first");
        }

        if (upgradeValues[18] > PlayerPrefs.GetInt("tikkiUpdateNo_first"))
        {
            DE.tikkiUpdateNo_online = upgradeValues[18];
        }
        else
        {
            DE.tikkiUpdateNo_online = PlayerPrefs.GetInt("tikkiUpdateNo_first");
        }

        if (upgradeValues[19] > PlayerPrefs.GetInt("sausageUpdateNo_first"))
        {
            DE.sausageUpdateNo_online = upgradeValues[19];
        }
        else
        {
            DE.sausageUpdateNo_online = PlayerPrefs.GetInt("sausageUpdateNo_first");
        }

        if (upgradeValues[20] > PlayerPrefs.GetInt("burgerUpdateNo_first"))
        {
            DE.burgerUpdateNo_online = upgradeValues[20];
        }
        else
        {
            DE.burgerUpdateNo_online = PlayerPrefs.GetInt("burgerUpdateNo_first");
        }

        if (upgradeValues[21] > PlayerPrefs.GetInt("hotdogUpdateNo_first"))
        {
            DE.hotdogUpdateNo_online = upgradeValues[21];
        }
        else
        {
            DE.hotdogUpdateNo_online = PlayerPrefs.GetInt("hotdogUpdateNo_first");
        }

        if (upgradeValues[22] > PlayerPrefs.GetInt("fryUpdateNo_first"))
        {
            DE.fryUpgradeNo_online = upgradeValues[22];
        }
        else
        {
            DE.fryUpgradeNo_online = PlayerPrefs.GetInt("fryUpdateNo_first");
        }

        if (upgradeValues[23] > PlayerPrefs.GetInt("drinkUpdateNo_first"))
        {
            DE.drinkUpgradeNo_online = upgradeValues[23];
        }
        else
        {
            DE.drinkUpgradeNo_online = PlayerPrefs.GetInt("drinkUpdateNo_first");
        }

        if (upgradeValues[24] > PlayerPrefs.GetInt("BurgerPlaceCount_first"))
        {
            DE.burgerPlaceCount_online = upgradeValues[24];
        }
        else
        {
            DE.burgerPlaceCount_online = PlayerPrefs.GetInt("BurgerPlaceCount_first");
        }

        if (upgradeValues[25] > PlayerPrefs.GetInt("SausagePlaceCount_first"))
        {
            DE.hotdogPlaceCount_online = upgradeValues[25];
        }
        else
        {
            // Index 25 is compared with the "SausagePlaceCount_first" key but stored as the hotdog
            // place count.
            DE.hotdogPlaceCount_online = PlayerPrefs.GetInt("SausagePlaceCount_first");
        }


        // When the level needs more of an item than the merged count, the count and the upgrade
        // number both become 1. For example, levelItems[1] = 1 with a merged sausage-pan count of
        // 0 gives count 1 and upgrade 1. levelItems[0] is not checked here.
        if (DE.levelItems[1] > DE.sasPanCount_online)
        {
            DE.sasPanCount_online = 1;
            DE.sasPanUpgradeNo_online = 1;
        }
        if (DE.levelItems[2] > DE.drinkMachineCount_online)
        {
            DE.drinkMachineCount_online = 1;
            DE.drinkMachineUpgradeNo_online = 1;
        }

        if (DE.levelItems[3] > DE.fryMachineCount_online)
        {
            DE.fryUpgradeNo_online = 1;
            DE.fryMachineCount_online = 1;
            DE.fryMachineUpgradeNo_online = 1;
        }
        if (DE.levelItems[4] > DE.iscupcake1Bought_online)
        {
            DE.iscupcake1Bought_online = 1;
            DE.cupcake1UpgradeNo_online = 1;
        }

        if (DE.levelItems[5] > DE.iscupcake2Bought_online)
        {
            DE.iscupcake2Bought_online = 1;
            DE.cupcake2UpgradeNo_online = 1;
        }

        // The toppings use a separate array: index 0 is tomato, 1 is lettuce and 2 is sauce.
        if (DE.levelItems_topping[0] > DE.isTomatoBought_online)
        {
            DE.tomatoUpdateNo_online = 1;
            DE.isTomatoBought_online = 1;
        }
        if (DE.levelItems_topping[1] > DE.isLattuceBought_online)
        {
            DE.lattuceUpdateNo_online = 1;
            DE.isLattuceBought_online = 1;
        }
        if (DE.levelItems_topping[2] > DE.isSauceBought_online)
        {
            DE.ketchupUpdateNo_online = 1;
            DE.isSauceBought_online = 1;
        }

        // Upgrade 1, 2 and 3 store making times of 10, 8 and 6. Any other number leaves the stored
        // time unchanged.
        switch (DE.tikkiPanUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("TikkiMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("TikkiMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("TikkiMakingTime_first", 6);
                break;
        }

        switch (DE.sasPanUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("SasMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("SasMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("SasMakingTime_first", 6);
                break;
        }

        switch (DE.drinkMachineUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("DrinkMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("DrinkMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("DrinkMakingTime_first", 6);
                break;
        }

        switch (DE.fryMachineUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("FryMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("FryMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("FryMakingTime_first", 6);
                break;
        }

        // The scene must contain "PlayMode/CustomerGeneration" with a CustomerGenration component,
        // or the level starts without customer generation being reached.
        DE.checkForItemImg_online();
        checkItemsInitial_owner();
        GUIH.startLevel(null);
        GameObject.Find("PlayMode/CustomerGeneration").GetComponent<CustomerGenration>().startGenerationFor_online();

        // Also reached on the successful path, so the send block always lifts two seconds after a
        // rejoin attempt.
        Invoke("WaitForTwoSeconds", 2f);

        

    }

    /// <summary>
    /// Called only through Invoke by its string name, so renaming it breaks both Invoke calls.
    /// </summary>
    void WaitForTwoSeconds()
    {
        WaitFor2Seconds = false;
    }

    /// <summary>
    /// Sets the game play data.
    /// </summary>
    /// <param name="upgradeString">Limit values of each items.</param>
    /// <param name="pp">player detail.</param>
    [PunRPC]
    void setGamePlayData(string upgradeString, PhotonPlayer pp)
    {

        Debug.Log("data :" + upgradeString);
        // A malformed string ignores the whole call, so nothing is merged and the level is not
        // started by it.
        int[] upgradeValues = ParseUpgradeValues(upgradeString);
        if (upgradeValues == null)
        {
            return;
        }

        // Same merge as setForceFullyGameData: each field takes the higher of the peer's value and
        // the local PlayerPrefs value.
        if (upgradeValues[0] > PlayerPrefs.GetInt("TikkiPanCount_first"))
        {
            DE.tikkiPanCount_online = upgradeValues[0];
        }
        else
        {
            DE.tikkiPanCount_online = PlayerPrefs.GetInt("TikkiPanCount_first");
        }

        if (upgradeValues[1] > PlayerPrefs.GetInt("TikkiPanUpgradeNo_first"))
        {
            DE.tikkiPanUpgradeNo_online = upgradeValues[1];
        }
        else
        {
            DE.tikkiPanUpgradeNo_online = PlayerPrefs.GetInt("TikkiPanUpgradeNo_first");
        }



        if (upgradeValues[2] > PlayerPrefs.GetInt("SauPanCount_first"))
        {
            DE.sasPanCount_online = upgradeValues[2];
        }
        else
        {
            DE.sasPanCount_online = PlayerPrefs.GetInt("SauPanCount_first");
        }

        if (upgradeValues[3] > PlayerPrefs.GetInt("sasPanUpgradeNo_first"))
        {
            DE.sasPanUpgradeNo_online = upgradeValues[3];
        }
        else
        {
            DE.sasPanUpgradeNo_online = PlayerPrefs.GetInt("sasPanUpgradeNo_first");
        }

        if (upgradeValues[4] > PlayerPrefs.GetInt("FryCount_first"))
        {
            DE.fryMachineCount_online = upgradeValues[4];
        }
        else
        {
            DE.fryMachineCount_online = PlayerPrefs.GetInt("FryCount_first");
        }

        if (upgradeValues[5] > PlayerPrefs.GetInt("fryMachineUpgradeNo_first"))
        {
            DE.fryMachineUpgradeNo_online = upgradeValues[5];
        }
        else
        {
            DE.fryMachineUpgradeNo_online = PlayerPrefs.GetInt("fryMachineUpgradeNo_first");
        }

        if (upgradeValues[6] > PlayerPrefs.GetInt("DrinkMachineCount_first"))
        {
            DE.drinkMachineCount_online = upgradeValues[6];
        }
        else
        {
            DE.drinkMachineCount_online = PlayerPrefs.GetInt("DrinkMachineCount_first");
        }

        if (upgradeValues[7] > PlayerPrefs.GetInt("drinkMachineUpgradeNo_first"))
        {
            DE.drinkMachineUpgradeNo_online = upgradeValues[7];
        }
        else
        {
            DE.drinkMachineUpgradeNo_online = PlayerPrefs.GetInt("drinkMachineUpgradeNo_first");
        }

        if (upgradeValues[8] > PlayerPrefs.GetInt("isCupcake1Bought"))
        {
            DE.iscupcake1Bought_online = upgradeValues[8];
        }
        else
        {
            DE.iscupcake1Bought_online = PlayerPrefs.GetInt("isCupcake1Bought");
        }

        if (upgradeValues[9] > PlayerPrefs.GetInt("cupcake1UpdateNo_first"))
        {
            DE.cupcake1UpgradeNo_online = upgradeValues[9];
        }
        else
        {
            DE.cupcake1UpgradeNo_online = PlayerPrefs.GetInt("cupcake1UpdateNo_first");
        }

        if (upgradeValues[10] > PlayerPrefs.GetInt("isCupcake2Bought"))
        {
            DE.iscupcake2Bought_online = upgradeValues[10];
        }
        else
        {
            DE.iscupcake2Bought_online = PlayerPrefs.GetInt("isCupcake2Bought");
        }

        if (upgradeValues[11] > PlayerPrefs.GetInt("cupcake2UpdateNo_first"))
        {
            DE.cupcake2UpgradeNo_online = upgradeValues[11];
        }
        else
        {
            DE.cupcake2UpgradeNo_online = PlayerPrefs.GetInt("cupcake2UpdateNo_first");
        }

        if (upgradeValues[12] > PlayerPrefs.GetInt("isTomatoBought"))
        {
            DE.isTomatoBought_online = upgradeValues[12];
        }
        else
        {
            DE.isTomatoBought_online = PlayerPrefs.GetInt("isTomatoBought");
        }

        if (upgradeValues[13] > PlayerPrefs.GetInt("tomatoUpdateNo_first"))
        {
            DE.tomatoUpdateNo_online = upgradeValues[13];
        }
        else
        {
            DE.tomatoUpdateNo_online = PlayerPrefs.GetInt("tomatoUpdateNo_first");
        }

        if (upgradeValues[14] > PlayerPrefs.GetInt("isLattuceBought"))
        {
            DE.isLattuceBought_online = upgradeValues[14];
        }
        else
        {
            DE.isLattuceBought_online = PlayerPrefs.GetInt("isLattuceBought");
        }

        if (upgradeValues[15] > PlayerPrefs.GetInt("lattuceUpdateNo_first"))
        {
            DE.lattuceUpdateNo_online = upgradeValues[15];
        }
        else
        {
            DE.lattuceUpdateNo_online = PlayerPrefs.GetInt("lattuceUpdateNo_first");
        }

        if (upgradeValues[16] > PlayerPrefs.GetInt("isSauceBought"))
        {
            DE.isSauceBought_online = upgradeValues[16];
        }
        else
        {
            DE.isSauceBought_online = PlayerPrefs.GetInt("isSauceBought");
        }

        if (upgradeValues[17] > PlayerPrefs.GetInt("ketchupUpdateNo_first"))
        {
            DE.ketchupUpdateNo_online = upgradeValues[17];
        }
        else
        {
            DE.ketchupUpdateNo_online = PlayerPrefs.GetInt("ketchupUpdateNo_first");
        }

        if (upgradeValues[18] > PlayerPrefs.GetInt("tikkiUpdateNo_first"))
        {
            DE.tikkiUpdateNo_online = upgradeValues[18];
        }
        else
        {
            DE.tikkiUpdateNo_online = PlayerPrefs.GetInt("tikkiUpdateNo_first");
        }

        if (upgradeValues[19] > PlayerPrefs.GetInt("sausageUpdateNo_first"))
        {
            DE.sausageUpdateNo_online = upgradeValues[19];
        }
        else
        {
            DE.sausageUpdateNo_online = PlayerPrefs.GetInt("sausageUpdateNo_first");
        }

        if (upgradeValues[20] > PlayerPrefs.GetInt("burgerUpdateNo_first"))
        {
            DE.burgerUpdateNo_online = upgradeValues[20];
        }
        else
        {
            DE.burgerUpdateNo_online = PlayerPrefs.GetInt("burgerUpdateNo_first");
        }

        if (upgradeValues[21] > PlayerPrefs.GetInt("hotdogUpdateNo_first"))
        {
            DE.hotdogUpdateNo_online = upgradeValues[21];
        }
        else
        {
            DE.hotdogUpdateNo_online = PlayerPrefs.GetInt("hotdogUpdateNo_first");
        }

        if (upgradeValues[22] > PlayerPrefs.GetInt("fryUpdateNo_first"))
        {
            DE.fryUpgradeNo_online = upgradeValues[22];
        }
        else
        {
            DE.fryUpgradeNo_online = PlayerPrefs.GetInt("fryUpdateNo_first");
        }

        if (upgradeValues[23] > PlayerPrefs.GetInt("drinkUpdateNo_first"))
        {
            DE.drinkUpgradeNo_online = upgradeValues[23];
        }
        else
        {
            DE.drinkUpgradeNo_online = PlayerPrefs.GetInt("drinkUpdateNo_first");
        }

        if (upgradeValues[24] > PlayerPrefs.GetInt("BurgerPlaceCount_first"))
        {
            DE.burgerPlaceCount_online = upgradeValues[24];
        }
        else
        {
            DE.burgerPlaceCount_online = PlayerPrefs.GetInt("BurgerPlaceCount_first");
        }

        if (upgradeValues[25] > PlayerPrefs.GetInt("SausagePlaceCount_first"))
        {
            DE.hotdogPlaceCount_online = upgradeValues[25];
        }
        else
        {
            DE.hotdogPlaceCount_online = PlayerPrefs.GetInt("SausagePlaceCount_first");
        }


        // Same clamp: a level need greater than the merged count forces the count and the upgrade
        // number to 1.
        if (DE.levelItems[1] > DE.sasPanCount_online)
        {
            DE.sasPanCount_online = 1;
            DE.sasPanUpgradeNo_online = 1;
        }
        if (DE.levelItems[2] > DE.drinkMachineCount_online)
        {
            DE.drinkMachineCount_online = 1;
            DE.drinkMachineUpgradeNo_online = 1;
        }

        if (DE.levelItems[3] > DE.fryMachineCount_online)
        {
            DE.fryUpgradeNo_online = 1;
            DE.fryMachineCount_online = 1;
            DE.fryMachineUpgradeNo_online = 1;
        }
        if (DE.levelItems[4] > DE.iscupcake1Bought_online)
        {
            DE.iscupcake1Bought_online = 1;
            DE.cupcake1UpgradeNo_online = 1;
        }

        if (DE.levelItems[5] > DE.iscupcake2Bought_online)
        {
            DE.iscupcake2Bought_online = 1;
            DE.cupcake2UpgradeNo_online = 1;
        }

        if (DE.levelItems_topping[0] > DE.isTomatoBought_online)
        {
            DE.tomatoUpdateNo_online = 1;
            DE.isTomatoBought_online = 1;
        }
        if (DE.levelItems_topping[1] > DE.isLattuceBought_online)
        {
            DE.lattuceUpdateNo_online = 1;
            DE.isLattuceBought_online = 1;
        }
        if (DE.levelItems_topping[2] > DE.isSauceBought_online)
        {
            DE.ketchupUpdateNo_online = 1;
            DE.isSauceBought_online = 1;
        }

        // Same mapping of upgrade numbers to stored making times: 1, 2 and 3 give 10, 8 and 6.
        switch (DE.tikkiPanUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("TikkiMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("TikkiMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("TikkiMakingTime_first", 6);
                break;
        }

        switch (DE.sasPanUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("SasMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("SasMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("SasMakingTime_first", 6);
                break;
        }

        switch (DE.drinkMachineUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("DrinkMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("DrinkMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("DrinkMakingTime_first", 6);
                break;
        }

        switch (DE.fryMachineUpgradeNo_online)
        {
            case 1:
                PlayerPrefs.SetInt("FryMakingTime_first", 10);
                break;
            case 2:
                PlayerPrefs.SetInt("FryMakingTime_first", 8);
                break;
            case 3:
                PlayerPrefs.SetInt("FryMakingTime_first", 6);
                break;
        }

        DE.checkForItemImg_online();
        // Only this path lays out the opponent's kitchen; the rejoin path shows just the player's
        // own.
        setGamePlayData_otherPlayer();
        checkItemsInitial_owner();

        
        GUIH.startLevel(null);
        GameObject.Find("PlayMode/CustomerGeneration").GetComponent<CustomerGenration>().startGenerationFor_online();

        
        // Requires a room. Each client that reaches here overwrites the same two keys with its own
        // level number and merged values.
        SetLevelNumberInHashtable();
    }


    /// <summary>
    /// Returns null for a null string, fewer than 26 fields, or any field that is not an integer. A
    /// trailing '#' adds an empty field, which fails. Extra fields are parsed, but callers read
    /// only indexes 0 to 25.
    /// </summary>
    private static int[] ParseUpgradeValues(string upgradeString)
    {
        if (upgradeString == null)
        {
            return null;
        }
        string[] fields = upgradeString.Split('#');
        if (fields.Length < 26)
        {
            return null;
        }
        int[] upgradeValues = new int[fields.Length];
        for (int i = 0; i < fields.Length; i++)
        {
            if (!int.TryParse(fields[i], out upgradeValues[i]))
            {
                return null;
            }
        }
        return upgradeValues;
    }

    /// <summary>
    /// Checks a 1-based upgrade number against an array before sprites are indexed at upgradeNo -
    /// 1. With 3 sprites, 3 passes while 0 and 4 fail; a null array fails too.
    /// </summary>
    private static bool HasUpgrade(System.Array upgrades, int upgradeNo)
    {
        return upgrades != null && upgradeNo > 0 && upgradeNo <= upgrades.Length;
    }

    void SetLevelNumberInHashtable()
    {
        // These key names must match the ones HandleForceFullyEntry reads back.
        ExitGames.Client.Photon.Hashtable hashtable = new ExitGames.Client.Photon.Hashtable() { { "levelrandom_no", levelrandom_no }, { "AllValues", UpgradeValueofPlayer() } };
        PhotonNetwork.room.SetCustomProperties(hashtable);
    }

    public string UpgradeValueofPlayer()
    {
        // Writes 26 fields with no trailing separator, in the index order the merge code reads.
        // Index 0 is the tikki pan count and index 25 is the hotdog place count. All ones gives
        // "1#1#…#1" with 25 '#'.
        string upgradeString = DE.tikkiPanCount_online.ToString() + "#" + DE.tikkiPanUpgradeNo_online.ToString() + "#"
            + DE.sasPanCount_online.ToString() + "#" + DE.sasPanUpgradeNo_online.ToString() + "#"
            + DE.fryMachineCount_online.ToString() + "#" + DE.fryMachineUpgradeNo_online.ToString() + "#"
            + DE.drinkMachineCount_online.ToString() + "#" + DE.drinkMachineUpgradeNo_online.ToString() + "#"
            + DE.iscupcake1Bought_online.ToString() + "#" + DE.cupcake1UpgradeNo_online.ToString() + "#"
            + DE.iscupcake2Bought_online.ToString() + "#" + DE.cupcake2UpgradeNo_online.ToString() + "#"
            + DE.isTomatoBought_online.ToString() + "#" + DE.tomatoUpdateNo_online.ToString() + "#"
            + DE.isLattuceBought_online.ToString() + "#" + DE.lattuceUpdateNo_online.ToString() + "#"
            + DE.isSauceBought_online.ToString() + "#" + DE.ketchupUpdateNo_online.ToString() + "#"
            + DE.tikkiUpdateNo_online.ToString() + "#" + DE.sausageUpdateNo_online.ToString() + "#"
            + DE.burgerUpdateNo_online.ToString() + "#" + DE.hotdogUpdateNo_online.ToString() + "#"
            + DE.fryUpgradeNo_online.ToString() + "#" + DE.drinkUpgradeNo_online.ToString() + "#"
            + DE.burgerPlaceCount_online.ToString() + "#" + DE.hotdogPlaceCount_online.ToString();

        Debug.Log("ss :" + upgradeString);
        return upgradeString;
    }

    void setGamePlayData_otherPlayer()
    {
        // Pans change only when the count is above 0, so a count of 0 leaves them as they were.
        // With a count of 2 and 3 pans, pans 0 and 1 are shown and pan 2 is hidden. The sprite
        // changes only for a valid upgrade number.
        if (DE.tikkiPanCount_online > 0)
        {
            for (int i = 0; i < tikkkiPan.Length; i++)
            {
                if (HasUpgrade(DE.tikkiPanUpgrade, DE.tikkiPanUpgradeNo_online))
                {
                    tikkkiPan[i].GetComponent<SpriteRenderer>().sprite = DE.tikkiPanUpgrade[DE.tikkiPanUpgradeNo_online - 1];
                }
                if (i <= DE.tikkiPanCount_online - 1)
                {
                    tikkkiPan[i].SetActive(true);
                }
                else
                {
                    tikkkiPan[i].SetActive(false);
                }
            }
        }
        if (DE.sasPanCount_online > 0)
        {
            for (int i = 0; i < sasPan.Length; i++)
            {
                if (HasUpgrade(DE.sasPanUpgrade, DE.sasPanUpgradeNo_online))
                {
                    sasPan[i].GetComponent<SpriteRenderer>().sprite = DE.sasPanUpgrade[DE.sasPanUpgradeNo_online - 1];
                }
                if (i <= DE.sasPanCount_online - 1)
                {
                    sasPan[i].SetActive(true);
                }
                else
                {
                    sasPan[i].SetActive(false);
                }
            }
        }
        // A count of 0 hides the whole fryer. A positive count only swaps its sprite and does not
        // reactivate it.
        if (DE.fryMachineCount_online > 0)
        {
            if (HasUpgrade(DE.fryMachineUpgrade, DE.fryMachineUpgradeNo_online))
            {
                fryerMachine.transform.Find("Fry_maker").GetComponent<SpriteRenderer>().sprite = DE.fryMachineUpgrade[DE.fryMachineUpgradeNo_online - 1];
            }
        }
        else
        {
            fryerMachine.SetActive(false);
        }
        // Drink sprites follow the upgrade number whatever the machine count.
        if (HasUpgrade(DE.dinkMachineUpgrade, DE.drinkMachineUpgradeNo_online))
        {
            for (int i = 0; i < drinkMachine.Length; i++)
            {
                drinkMachine[i].GetComponent<SpriteRenderer>().sprite = DE.dinkMachineUpgrade[DE.drinkMachineUpgradeNo_online - 1];
            }
        }
        // Counts 0, 1 and 2 show that many machines; any other count leaves them unchanged. The
        // array must hold at least two entries.
        switch (DE.drinkMachineCount_online)
        {
            case 0:
                drinkMachine[0].gameObject.SetActive(false);
                drinkMachine[1].gameObject.SetActive(false);
                break;
            case 1:
                drinkMachine[0].gameObject.SetActive(true);
                drinkMachine[1].gameObject.SetActive(false);
                break;
            case 2:
                drinkMachine[0].gameObject.SetActive(true);
                drinkMachine[1].gameObject.SetActive(true);
                break;

        }
        // Not bought hides the table. Bought only updates the sprite, so a hidden table stays
        // hidden.
        if (DE.iscupcake1Bought_online > 0)
        {
            if (HasUpgrade(DE.cupcake1Table_img, DE.cupcake1UpgradeNo_online))
            {
                cupcake[0].GetComponent<SpriteRenderer>().sprite = DE.cupcake1Table_img[DE.cupcake1UpgradeNo_online - 1];
            }
        }
        else
        {
            cupcake[0].SetActive(false);
        }
        if (DE.iscupcake2Bought_online > 0)
        {
            if (HasUpgrade(DE.cupcake2Table_img, DE.cupcake2UpgradeNo_online))
            {
                cupcake[1].GetComponent<SpriteRenderer>().sprite = DE.cupcake2Table_img[DE.cupcake2UpgradeNo_online - 1];
            }
        }
        else
        {
            cupcake[1].SetActive(false);
        }
        if (DE.isTomatoBought_online > 0)
        {
            if (HasUpgrade(DE.tomatoUpgrade, DE.tomatoUpdateNo_online))
            {
                topping[0].GetComponent<SpriteRenderer>().sprite = DE.tomatoUpgrade[DE.tomatoUpdateNo_online - 1];
            }
        }
        else
        {
            topping[0].SetActive(false);
        }
        if (DE.isLattuceBought_online > 0)
        {
            if (HasUpgrade(DE.lattuceUpgrade, DE.lattuceUpdateNo_online))
            {
                topping[1].GetComponent<SpriteRenderer>().sprite = DE.lattuceUpgrade[DE.lattuceUpdateNo_online - 1];
            }
        }
        else
        {
            topping[1].SetActive(false);
        }
        if (DE.isSauceBought_online > 0)
        {
            if (HasUpgrade(DE.ketchUpUpgrade, DE.ketchupUpdateNo_online))
            {
                topping[2].GetComponent<SpriteRenderer>().sprite = DE.ketchUpUpgrade[DE.ketchupUpdateNo_online - 1];
            }
        }
        else
        {
            topping[2].SetActive(false);
        }
        // Raw-food and table sprites follow any valid upgrade number with no count check.
        if (HasUpgrade(DE.tikkiRawUpgrade, DE.tikkiUpdateNo_online))
        {
            tikkiRaw.GetComponent<SpriteRenderer>().sprite = DE.tikkiRawUpgrade[DE.tikkiUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.sasRawUpgrade, DE.sausageUpdateNo_online))
        {
            sasRaw.GetComponent<SpriteRenderer>().sprite = DE.sasRawUpgrade[DE.sausageUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.burgerBunTable_img, DE.burgerUpdateNo_online))
        {
            burgerBun_table.GetComponent<SpriteRenderer>().sprite = DE.burgerBunTable_img[DE.burgerUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.hotdogTable_img, DE.hotdogUpdateNo_online))
        {
            hotdog_table.GetComponent<SpriteRenderer>().sprite = DE.hotdogTable_img[DE.hotdogUpdateNo_online - 1];
        }

        // Unlocks the first N places, capped at the array length. Locks beyond N are left as they
        // are, not re-enabled.
        for (int i = 0; i < DE.burgerPlaceCount_online && i < bugerLock.Length; i++)
        {
            bugerLock[i].SetActive(false);
        }
        for (int i = 0; i < DE.hotdogPlaceCount_online && i < hotdogLock.Length; i++)
        {
            hotdogLock[i].SetActive(false);
        }
    }

    /// <summary>
    /// check value for each items weather user is upgrade or not.
    /// </summary>
    void checkItemsInitial_owner()
    {
        // Lays out the player's own kitchen held in DE. Pan visibility is set only when the
        // upgrade number is valid, so an invalid number leaves the pans unchanged.
        if (HasUpgrade(DE.tikkiPanUpgrade, DE.tikkiPanUpgradeNo_online))
        {
            for (int i = 0; i < DE.tikkkiPan.Length; i++)
            {
                DE.tikkkiPan[i].GetComponent<SpriteRenderer>().sprite = DE.tikkiPanUpgrade[DE.tikkiPanUpgradeNo_online - 1];
                if (i <= DE.tikkiPanCount_online - 1)
                {
                    DE.tikkkiPan[i].SetActive(true);
                }
                else
                {
                    DE.tikkkiPan[i].SetActive(false);
                }
            }
        }
        if (HasUpgrade(DE.sasPanUpgrade, DE.sasPanUpgradeNo_online))
        {
            for (int i = 0; i < DE.sasPan.Length; i++)
            {
                DE.sasPan[i].GetComponent<SpriteRenderer>().sprite = DE.sasPanUpgrade[DE.sasPanUpgradeNo_online - 1];
                if (i <= DE.sasPanCount_online - 1)
                {
                    DE.sasPan[i].SetActive(true);
                }
                else
                {
                    DE.sasPan[i].SetActive(false);
                }
            }
        }

        // Only the first fryer in DE.fryMachine gets the upgraded sprite.
        if (HasUpgrade(DE.fryMachineUpgrade, DE.fryMachineUpgradeNo_online))
        {
            DE.fryMachine[0].transform.Find("Fry_maker").GetComponent<SpriteRenderer>().sprite = DE.fryMachineUpgrade[DE.fryMachineUpgradeNo_online - 1];
        }
        if (HasUpgrade(DE.dinkMachineUpgrade, DE.drinkMachineUpgradeNo_online))
        {
            for (int i = 0; i < DE.drinkMachine.Length; i++)
            {
                DE.drinkMachine[i].GetComponent<SpriteRenderer>().sprite = DE.dinkMachineUpgrade[DE.drinkMachineUpgradeNo_online - 1];
            }
        }
        if (HasUpgrade(DE.cupcake1Table_img, DE.cupcake1UpgradeNo_online))
        {
            DE.cupcake[0].GetComponent<SpriteRenderer>().sprite = DE.cupcake1Table_img[DE.cupcake1UpgradeNo_online - 1];
        }
        if (HasUpgrade(DE.cupcake2Table_img, DE.cupcake2UpgradeNo_online))
        {
            DE.cupcake[1].GetComponent<SpriteRenderer>().sprite = DE.cupcake2Table_img[DE.cupcake2UpgradeNo_online - 1];
        }
        if (HasUpgrade(DE.tomatoUpgrade, DE.tomatoUpdateNo_online))
        {
            DE.topping[0].GetComponent<SpriteRenderer>().sprite = DE.tomatoUpgrade[DE.tomatoUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.lattuceUpgrade, DE.lattuceUpdateNo_online))
        {
            DE.topping[1].GetComponent<SpriteRenderer>().sprite = DE.lattuceUpgrade[DE.lattuceUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.ketchUpUpgrade, DE.ketchupUpdateNo_online))
        {
            DE.topping[2].GetComponent<SpriteRenderer>().sprite = DE.ketchUpUpgrade[DE.ketchupUpdateNo_online - 1];
        }

        if (HasUpgrade(DE.tikkiRawUpgrade, DE.tikkiUpdateNo_online))
        {
            DE.tikkiRaw.GetComponent<SpriteRenderer>().sprite = DE.tikkiRawUpgrade[DE.tikkiUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.sasRawUpgrade, DE.sausageUpdateNo_online))
        {
            DE.sasRaw.GetComponent<SpriteRenderer>().sprite = DE.sasRawUpgrade[DE.sausageUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.burgerBunTable_img, DE.burgerUpdateNo_online))
        {
            DE.burgerBun_table.GetComponent<SpriteRenderer>().sprite = DE.burgerBunTable_img[DE.burgerUpdateNo_online - 1];
        }
        if (HasUpgrade(DE.hotdogTable_img, DE.hotdogUpdateNo_online))
        {
            DE.hotdog_table.GetComponent<SpriteRenderer>().sprite = DE.hotdogTable_img[DE.hotdogUpdateNo_online - 1];
        }
        // Unlike the opponent layout, the fryer is explicitly shown or hidden both ways.
        if (DE.fryMachineCount_online > 0)
        {
            DE.fryMachine[0].gameObject.SetActive(true);
        }
        else
        {
            DE.fryMachine[0].gameObject.SetActive(false);
        }
        // Counts 0, 1 and 2 show that many machines; any other count leaves them unchanged, and at
        // least two entries are needed.
        switch (DE.drinkMachineCount_online)
        {
            case 0:
                DE.drinkMachine[0].gameObject.SetActive(false);
                DE.drinkMachine[1].gameObject.SetActive(false);
                break;
            case 1:
                DE.drinkMachine[0].gameObject.SetActive(true);
                DE.drinkMachine[1].gameObject.SetActive(false);
                break;
            case 2:
                DE.drinkMachine[0].gameObject.SetActive(true);
                DE.drinkMachine[1].gameObject.SetActive(true);
                break;

        }


        // A bought flag of 1 or more shows the table and 0 hides it; the same rule applies to the
        // three toppings below.
        if (DE.iscupcake1Bought_online >= 1)
        {
            DE.cupcake[0].gameObject.SetActive(true);
        }
        else
        {
            DE.cupcake[0].gameObject.SetActive(false);
        }

        if (DE.iscupcake2Bought_online >= 1)
        {
            DE.cupcake[1].gameObject.SetActive(true);
        }
        else
        {
            DE.cupcake[1].gameObject.SetActive(false);
        }

        if (DE.isTomatoBought_online >= 1)
        {
            DE.topping[0].gameObject.SetActive(true);
        }
        else
        {
            DE.topping[0].gameObject.SetActive(false);
        }

        if (DE.isLattuceBought_online >= 1)
        {
            DE.topping[1].gameObject.SetActive(true);
        }
        else
        {
            DE.topping[1].gameObject.SetActive(false);
        }
        if (DE.isSauceBought_online >= 1)
        {
            DE.topping[2].gameObject.SetActive(true);
        }
        else
        {
            DE.topping[2].gameObject.SetActive(false);
        }

        // Unlocks the first N own places, capped at the array length; locks beyond N are left as
        // they are.
        for (int i = 0; i < DE.burgerPlaceCount_online && i < DE.bugerLock.Length; i++)
        {
            DE.bugerLock[i].SetActive(false);
        }
        for (int i = 0; i < DE.hotdogPlaceCount_online && i < DE.hotdogLock.Length; i++)
        {
            DE.hotdogLock[i].SetActive(false);
        }
    }
}

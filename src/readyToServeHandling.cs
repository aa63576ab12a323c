/*
 * Keeps up to two cupcake items spawned at fixed serving spots. Each frame, Update reads purchase
 * and stock state and calls creat_cupcake1 or creat_cupcake2 to place a copy of the prefab at its
 * spot. Offline mode reads that state from PlayerPrefs, and online mode reads it from the
 * DataEntry component on the PlayMode object. Offline, a spot's tag ("Empty" or "Filled") controls
 * spawning, and the spot's first child is shown only while that cupcake is unbought or out of
 * stock. Online, the private cupcake references control spawning, and each spawned copy gets a new
 * PhotonView and is announced through SRPC.
 */
using System.Collections.Generic;
using UnityEngine;

public class readyToServeHandling : MonoBehaviour
{
    public GameObject cupcake1_p, cupcake2_p;
    public GameObject cupcake_place1, cupcake_place2;

    /// <summary>
    /// These are the last spawned copies. Online, a null here makes Update spawn a new one, and a
    /// destroyed object also counts as null because Unity compares it equal to null.
    /// </summary>
    private GameObject cupcake1, cupcake2;

    public sendRPCAndHandleEnemy SRPC;

    /// <summary>
    /// DE is looked up in Start, so Update and the create methods depend on Start having run first.
    /// It holds the online purchase flags, the upgrade numbers and the sprite arrays.
    /// </summary>
    private DataEntry DE;
    // Use this for initialization
    void Start()
    {
        DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();
        // Online, the door child under each cupcake child is hidden once. The null check skips a
        // cupcake child that has no door.
        if (!GamePlayHandling.isOfflineMode)
        {
            if (this.transform.Find("cupcake1").transform.Find("door") != null)
                this.transform.Find("cupcake1").transform.Find("door").gameObject.SetActive(false);
            if (this.transform.Find("cupcake2").transform.Find("door") != null)
                this.transform.Find("cupcake2").transform.Find("door").gameObject.SetActive(false);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (GamePlayHandling.isOfflineMode)
        {
            // A bought cupcake with stock and an Empty spot is spawned. creat_cupcake1 retags the
            // spot Filled, so later frames fall to the next branch instead of spawning again.
            if(PlayerPrefs.GetInt("isCupcake1Bought") == 1 && PlayerPrefs.GetInt("cupcake1_count") > 0 && cupcake_place1.tag == "Empty")
            {
                creat_cupcake1();
                cupcake_place1.transform.GetChild(0).gameObject.SetActive(false);
            }
            else if(PlayerPrefs.GetInt("isCupcake1Bought") == 1 && PlayerPrefs.GetInt("cupcake1_count") > 0)
            {
                cupcake_place1.transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                // When the cupcake is not bought or its count is zero or below, the spot's first
                // child is shown again.
                cupcake_place1.transform.GetChild(0).gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("isCupcake2Bought") == 1 && PlayerPrefs.GetInt("cupcake2_count") > 0 && cupcake_place2.tag == "Empty")
            {
                creat_cupcake2();
                cupcake_place2.transform.GetChild(0).gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("isCupcake2Bought") == 1 && PlayerPrefs.GetInt("cupcake2_count") > 0)
            {
                cupcake_place2.transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                cupcake_place2.transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        else if (!GamePlayHandling.isOfflineMode)
        {
            // Online, stock counts and spot tags are ignored. A hidden spot is reactivated before
            // its cupcake is spawned.
            if (DE.iscupcake1Bought_online == 1 && cupcake1 == null)
            {
                if(cupcake_place1.activeSelf == false)
                {
                    cupcake_place1.SetActive(true);
                }
                creat_cupcake1();
            }
            if (DE.iscupcake2Bought_online == 1 && cupcake2 == null)
            {
                if (cupcake_place2.activeSelf == false)
                {
                    cupcake_place2.SetActive(true);
                }
                creat_cupcake2();
            }
        }
    }

    void creat_cupcake1()
    {
        cupcake1 = Instantiate(cupcake1_p) as GameObject;
        cupcake1.transform.position = cupcake_place1.transform.position;
        cupcake_place1.tag = "Filled";
        cupcake1.GetComponent<itemsHandling>().PlaceNo = 1;
        cupcake1.name = "cupcake1";
        // Upgrade numbers are one-based. A value of 0 keeps the prefab sprite, and a value of 2
        // selects cupcake1_img[1].
        if (GamePlayHandling.isOfflineMode && PlayerPrefs.GetInt("cupcake1UpdateNo_first") != 0)
        {
            cupcake1.GetComponent<SpriteRenderer>().sprite = DE.cupcake1_img[PlayerPrefs.GetInt("cupcake1UpdateNo_first")-1];
        }

        if (!GamePlayHandling.isOfflineMode)
        {
            if(DE.cupcake1UpgradeNo_online != 0)
            {
                cupcake1.GetComponent<SpriteRenderer>().sprite = DE.cupcake1_img[DE.cupcake1UpgradeNo_online-1];
            }
            // Online, the copy gets a PhotonView with a newly allocated ID, which syncs only the
            // transform's position unreliably. That ID, the object's name, its position and its
            // scale go to SRPC.sendRPC_data, and the call is skipped when SRPC is unassigned.
            cupcake1.AddComponent<PhotonView>();
            int viewID = PhotonNetwork.AllocateViewID();
            cupcake1.GetComponent<PhotonView>().viewID = viewID;

            
            cupcake1.GetComponent<PhotonView>().ObservedComponents = new List<Component>();
            cupcake1.GetComponent<PhotonView>().ObservedComponents.Add(cupcake1.transform);
            cupcake1.GetComponent<PhotonView>().synchronization = ViewSynchronization.Unreliable;
            cupcake1.GetComponent<PhotonView>().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;
            if (SRPC != null)
            {
                SRPC.sendRPC_data(9, "cupcake1", viewID, cupcake1.transform.position, cupcake1.transform.localScale);
            }

            
        }

    }

    void creat_cupcake2()
    {
        // This mirrors creat_cupcake1 for spot 2. It reads the cupcake2 keys, fields and sprites,
        // and it passes 10 instead of 9 to SRPC.
        cupcake2 = Instantiate(cupcake2_p) as GameObject;
        cupcake2.transform.position = cupcake_place2.transform.position;
        cupcake_place2.tag = "Filled";
        cupcake2.GetComponent<itemsHandling>().PlaceNo = 2;
        cupcake2.name = "cupcake2";
        if (GamePlayHandling.isOfflineMode && PlayerPrefs.GetInt("cupcake2UpdateNo_first") != 0)
        {
            cupcake2.GetComponent<SpriteRenderer>().sprite = DE.cupcake2_img[PlayerPrefs.GetInt("cupcake2UpdateNo_first") - 1];
        }

        if (!GamePlayHandling.isOfflineMode)
        {
            if (DE.cupcake2UpgradeNo_online != 0)
            {
                cupcake2.GetComponent<SpriteRenderer>().sprite = DE.cupcake2_img[DE.cupcake2UpgradeNo_online - 1];
            }
            cupcake2.AddComponent<PhotonView>();
            int viewID = PhotonNetwork.AllocateViewID();
            cupcake2.GetComponent<PhotonView>().viewID = viewID;

            
            cupcake2.GetComponent<PhotonView>().ObservedComponents = new List<Component>();
            cupcake2.GetComponent<PhotonView>().ObservedComponents.Add(cupcake2.transform);
            cupcake2.GetComponent<PhotonView>().synchronization = ViewSynchronization.Unreliable;
            cupcake2.GetComponent<PhotonView>().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;
            if (SRPC != null)
            {
                SRPC.sendRPC_data(10, "cupcake2", viewID, cupcake2.transform.position, cupcake2.transform.localScale);
            }
        }
    }
}

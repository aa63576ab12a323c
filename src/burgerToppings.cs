/*
 * Spawns a lettuce and a tomato topping once each is bought, respawns either one whenever it is
 * gone, and gives it the sprite for its upgrade level. Start runs only offline and swaps the
 * sprites on the scene's tomato, lettuce and ketchup objects. FixedUpdate checks on every physics
 * step whether a topping is missing while its purchase flag is 1, then calls the matching create
 * method and plays its sound. Offline, purchase flags and levels come from PlayerPrefs; online,
 * they come from DE, and each new object also gets a PhotonView and is announced through SRPC.
 */
using System.Collections.Generic;
using UnityEngine;

public class burgerToppings : MonoBehaviour
{
    public GameObject lattuce_p;
    public GameObject tom_p;
    public GameObject tomPlace;
    public GameObject latPlace;
    /// <summary>
    /// Holds the current lettuce instance; while it exists, no new lettuce is created.
    /// </summary>
    private GameObject lattuce_obj;
    private GameObject tom_obj;
    public sendRPCAndHandleEnemy SRPC;
    public GameObject tomato, lattuce, ketchup;
    public DataEntry DE;
    /// <summary>
    /// Parent transform for every spawned topping, found by name once in Start.
    /// </summary>
    Transform runTimeData;
    // Start is called before the first frame update
    void Start()
    {
        runTimeData=GameObject.Find("runTimeData").transform;
        if (GamePlayHandling.isOfflineMode)
        {
            // A stored level of 0 keeps the default sprite; level n selects index n-1, so level 2
            // uses tomatoUpgrade[1].
            if(PlayerPrefs.GetInt("tomatoUpdateNo_first")!=0)
            {
                tomato.GetComponent<SpriteRenderer>().sprite = DE.tomatoUpgrade[PlayerPrefs.GetInt("tomatoUpdateNo_first")-1];
            }

            if (PlayerPrefs.GetInt("lattuceUpdateNo_first") != 0)
            {
                lattuce.GetComponent<SpriteRenderer>().sprite = DE.lattuceUpgrade[PlayerPrefs.GetInt("lattuceUpdateNo_first") - 1];
            }

            if (PlayerPrefs.GetInt("ketchupUpdateNo_first") != 0)
            {
                ketchup.GetComponent<SpriteRenderer>().sprite = DE.ketchUpUpgrade[PlayerPrefs.GetInt("ketchupUpdateNo_first") - 1];
            }
        }
    }

    void FixedUpdate()
    {
        if (GamePlayHandling.isOfflineMode)
        {
            // A destroyed Unity object compares equal to null, so a consumed topping is rebuilt on
            // the next physics step for as long as the flag stays 1, and the sound plays on each
            // rebuild.
            if (lattuce_obj == null && PlayerPrefs.GetInt("isLattuceBought") == 1)
            {
                create_lattuce();
                SoundManager.Static.AddLattuceSoundPlay();
            }
            if (tom_obj == null && PlayerPrefs.GetInt("isTomatoBought") == 1)
            {
                create_tom();
                SoundManager.Static.AddTomatoSoundPlay();
            }
        }
        else
        {
            if (lattuce_obj == null && DE.isLattuceBought_online == 1)
            {
                create_lattuce();
                SoundManager.Static.AddLattuceSoundPlay();
            }
            if (tom_obj == null && DE.isTomatoBought_online == 1)
            {
                create_tom();
                SoundManager.Static.AddTomatoSoundPlay();
            }
        }
    }

    private void create_lattuce()
    {
        if (lattuce_obj == null)
        {
            // Repeats the caller's test; since && binds tighter than ||, this reads as (bought in
            // PlayerPrefs and offline) or (online and bought in DE).
            if (PlayerPrefs.GetInt("isLattuceBought") == 1 && GamePlayHandling.isOfflineMode ||
            (!GamePlayHandling.isOfflineMode && DE.isLattuceBought_online == 1))
            {
                lattuce_obj = Instantiate(lattuce_p);
                lattuce_obj.transform.parent = runTimeData;
                lattuce_obj.transform.position = latPlace.transform.position;
                lattuce_obj.name = "lattuce";

                // The sprite is set again on the new instance, because the prefab holds the
                // default sprite, not the one on the scene object changed in Start.
                if (GamePlayHandling.isOfflineMode)
                {
                    if (PlayerPrefs.GetInt("lattuceUpdateNo_first") != 0)
                    {
                        lattuce_obj.GetComponent<SpriteRenderer>().sprite = DE.lattuceUpgrade[PlayerPrefs.GetInt("lattuceUpdateNo_first")-1];
                    }
                }
                else
                {
                    if (DE.lattuceUpdateNo_online != 0)
                    {
                        lattuce_obj.GetComponent<SpriteRenderer>().sprite = DE.lattuceUpgrade[DE.lattuceUpdateNo_online-1];
                    }
                    // The PhotonView is added at runtime and given a locally allocated view ID. It
                    // observes only the transform, sending position alone over the unreliable
                    // channel.
                    lattuce_obj.AddComponent<PhotonView>();
                    int viewID = PhotonNetwork.AllocateViewID();
                    lattuce_obj.GetComponent<PhotonView>().viewID = viewID;
                    lattuce_obj.GetComponent<PhotonView>().ObservedComponents = new List<Component>();
                    lattuce_obj.GetComponent<PhotonView>().ObservedComponents.Add(lattuce_obj.transform);
                    lattuce_obj.GetComponent<PhotonView>().synchronization = ViewSynchronization.Unreliable;
                    lattuce_obj.GetComponent<PhotonView>().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;
                    if (SRPC != null)
                    {
                        // Code 8 with the name "lattuce", the view ID, the position and the scale
                        // lets the receiving side build a matching object that shares this view
                        // ID.
                        SRPC.sendRPC_data(8, "lattuce", viewID, lattuce_obj.transform.position, lattuce_obj.transform.localScale);
                    }
                }
            }
        }
    }

    private void create_tom()
    {
        if (tom_obj == null)
        {
            if (PlayerPrefs.GetInt("isTomatoBought") == 1 && GamePlayHandling.isOfflineMode ||
            (!GamePlayHandling.isOfflineMode && DE.isTomatoBought_online == 1))
            {
                // Same sequence as create_lattuce, using tom_p and tomPlace and the tomato flags
                // and levels.
                tom_obj = Instantiate(tom_p);
                tom_obj.transform.parent = runTimeData;
                tom_obj.transform.position = tomPlace.transform.position;
                tom_obj.name = "tomato";

                if (GamePlayHandling.isOfflineMode)
                {
                    if (PlayerPrefs.GetInt("tomatoUpdateNo_first") != 0)
                    {
                        tom_obj.GetComponent<SpriteRenderer>().sprite = DE.tomatoUpgrade[PlayerPrefs.GetInt("tomatoUpdateNo_first")-1];
                    }
                }
                else
                {
                    if (DE.tomatoUpdateNo_online != 0)
                    {
                        tom_obj.GetComponent<SpriteRenderer>().sprite = DE.tomatoUpgrade[DE.tomatoUpdateNo_online-1];
                    }
                    tom_obj.AddComponent<PhotonView>();
                    int viewID=PhotonNetwork.AllocateViewID();
                    tom_obj.GetComponent<PhotonView>().viewID = viewID;
                    tom_obj.GetComponent<PhotonView>().ObservedComponents = new List<Component>();
                    tom_obj.GetComponent<PhotonView>().ObservedComponents.Add(tom_obj.transform);
                    tom_obj.GetComponent<PhotonView>().synchronization = ViewSynchronization.Unreliable;
                    tom_obj.GetComponent<PhotonView>().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;
                    if (SRPC != null)
                    {
                        // The tomato announcement uses code 7 where the lettuce one uses 8, which
                        // tells the receiver which topping to build.
                        SRPC.sendRPC_data(7, "tomato", viewID, tom_obj.transform.position, tom_obj.transform.localScale);
                    }
                }
            }
        }
    }
}

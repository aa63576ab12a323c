/*
 * Drives a frying tikki or sausage from raw to ready to burnt, then onto a bun or into the
 * dustbin. Start reads durations and upgrade level from PlayerPrefs and runs two clocks:
 * one-second coroutines (rawReadyFunction, then rawBurnFunction) that change state, sprite and
 * sound, and 0.1-second coroutines that drain CurrentTym, which Update draws as the green or red
 * ring. Once isCanDrag is set, a tap sends the food to the first slot tagged "Filled", or to the
 * dustbin when burnt, and checkAfterDrop completes the move and destroys the object. Online, the
 * owner mirrors sprite, smoke and destruction to other copies by RPC.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tikkiSas_handling : Photon.PunBehaviour
{
    /// <summary>
    /// Shared one-second tick count: rawReadyFunction counts it up to the making time and resets it
    /// to 0, and rawBurnFunction then counts from 0 to the burn time.
    /// </summary>
    private int counter;
    private bool isReady; //if food is ready to burn (when this will be true burining timer will be activated)
    private bool isBurnt; //if food is burnt dustbin it.

    /// <summary>
    /// PlayerPrefs keys chosen in Start by object name; "tikki" selects the tikki keys and any
    /// other name the sausage keys.
    /// </summary>
    private string makingKey;
    private string burningKey;
    private string upgradedKey;


    /// <summary>
    /// Cleared when a tween to a slot or the dustbin completes; the checkForRightPlace methods only
    /// re-send the ready or burnt smoke RPC while it is true.
    /// </summary>
    public bool isDropped;
    /// <summary>
    /// Gates OnMouseDown; set true when the food becomes ready and again when it burns, and false
    /// once it is committed to a slot.
    /// </summary>
    public bool isCanDrag;
    /// <summary>
    /// Sorting order applied on pickup, outside the tutorial only.
    /// </summary>
    public int pickUpLayer;
    /// <summary>
    /// Both scales are overwritten from the target slot's itemsHandling when it has one.
    /// </summary>
    Vector3 initialScale = Vector3.one;
    Vector3 MovingScale = new Vector3(1.1f, 1.1f, 1f);

    private Vector3 initial_position;
    private Vector3 initial_scale;
    private int initial_layer;

    /// <summary>
    /// All three arrays are indexed by upgrade level minus one, so a stored level of 1 uses element
    /// 0.
    /// </summary>
    public Sprite[] makingImg_new; // raw imgs
    public Sprite[] readyImg_new; // ready imgs
    public Sprite[] burnImg_new; // burnt imgs

    PhotonView photonView;
    /// <summary>
    /// Upgrade level taken from DataEntry in Start and passed as the sprite index and animator
    /// state in every RPC this copy sends.
    /// </summary>
    int upgradedNo_online;
    DataEntry DE;

    /// <summary>
    /// CurrentTym starts at Maxtym (100) and is drained toward zero by the 0.1-second timers;
    /// Update turns the drained part into the ring fill.
    /// </summary>
    float Maxtym;
    float CurrentTym;

    /// <summary>
    /// Amount removed from CurrentTym per 0.1-second tick, derived from the PlayerPrefs durations
    /// in Start.
    /// </summary>
    float CookingTym;
    float BurningTym;
    float Fill;


    /// <summary>
    /// Timer holds the rings; the green one shows cooking progress and the red one progress toward
    /// burning.
    /// </summary>
    public GameObject Timer;
    public GameObject GreenCircle;
    public GameObject RedCircle;

    int CookTym;
    int BurnTym;

    /// <summary>
    /// Lets only one scale_obj pulse run at a time.
    /// </summary>
    bool IsScaling;
    /// <summary>
    /// Makes the ready sound play once, although rawBurnFunction restarts itself every second.
    /// </summary>
    bool isReadySound;

    /// <summary>
    /// Set by a finished tween and consumed by checkAfterDrop to choose between completing a drop
    /// and just pulsing the food.
    /// </summary>
    bool isCollide;
    GameObject selected_obj;

    void Start()
    {
        // The PhotonView is only looked up online, and every later photonView use sits behind an
        // offline-mode check.
        if (!GamePlayHandling.isOfflineMode)
            photonView = GetComponent<PhotonView>();


        // Needs an object named PlayMode with a DataEntry; the dustbin and its open and closed
        // sprites also come from it.
        DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();

        initial_position = (transform.position);
        initial_layer = gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder;
        initial_scale = transform.localScale;
        counter = 0;

        if (this.name == "tikki")
        {
            makingKey = "TikkiMakingTime_first";
            burningKey = "TikkiBurnTime_first";
            upgradedKey = "tikkiUpdateNo_first";
            upgradedNo_online = DE.tikkiUpdateNo_online;
        }
        else
        {
            makingKey = "SasMakingTime_first";
            burningKey = "SasBurnTime_first";
            upgradedKey = "sausageUpdateNo_first";
            upgradedNo_online = DE.sausageUpdateNo_online;
        }
        // Upgrade level is 1-based: a stored level of 1 selects makingImg_new[0].
        GetComponent<SpriteRenderer>().sprite = makingImg_new[PlayerPrefs.GetInt(upgradedKey) - 1];

        if (GamePlayHandling.isOfflineMode == false)
        {
            // Only the owner's copy announces the raw sprite (type 1) and starts rawReadyFunction;
            // other copies wait for RPCs.
            if (photonView.isOwnerActive)
            {
                if (photonView.isMine)
                {
                    photonView.RPC("changeTikkiSasImg", PhotonTargets.Others, upgradedNo_online, 1, PhotonNetwork.player);
                    StartCoroutine("rawReadyFunction");
                }
            }
        }
        else
        {
            StartCoroutine("rawReadyFunction");
        }

        // The fry loop is chosen by name and only played when music_on, default 1, is 1.
        transform.Find("makingSmoke").gameObject.SetActive(true);
        if (this.name == "tikki")
        {
            transform.Find("makingSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.TikkiFrySound;
            transform.Find("makingSmoke").GetComponent<AudioSource>().loop = true;
            if (PlayerPrefs.GetInt("music_on", 1) == 1)
            {
                transform.Find("makingSmoke").GetComponent<AudioSource>().Play();
            }
            else
            {
                transform.Find("makingSmoke").GetComponent<AudioSource>().Stop();
            }
        }
        else
        {
            transform.Find("makingSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.SausageFrySound;
            transform.Find("makingSmoke").GetComponent<AudioSource>().loop = true;
            if (PlayerPrefs.GetInt("music_on", 1) == 1)
            {
                transform.Find("makingSmoke").GetComponent<AudioSource>().Play();
            }
            else
            {
                transform.Find("makingSmoke").GetComponent<AudioSource>().Stop();
            }
        }

        // Each 0.1 s tick removes a step from 100. With a stored making time of 12, (12 - 2) / 10
        // = 1.0, inverted to 1.0 per tick, so the ring empties in 100 ticks, about 10 s.
        Maxtym = 100;
        CurrentTym = 100;
        CookingTym = (PlayerPrefs.GetInt(makingKey) - 2) / 10.0f;
        BurningTym = (((PlayerPrefs.GetInt(burningKey)) - 2) / 10.0f);

        // Inverting turns the duration into a per-tick step: a burn time of 22 gives (22 - 2) / 10
        // = 2.0, then 0.5 per tick, so 200 ticks or about 20 s.
        BurningTym = 1 / BurningTym;
        CookingTym = 1 / CookingTym;

        // Cooking starts with only the green ring showing.
        Timer.SetActive(true);
        GreenCircle.SetActive(true);
        RedCircle.SetActive(false);
        StartCoroutine("StartMakingTimer");
    }

    /// <summary>
    /// RPC receiver: imgType 1, 2 and 3 select the making, ready and burnt sprite at index imgNo -
    /// 1; any other type leaves the sprite unchanged, and the player argument is not used.
    /// </summary>
    [PunRPC]
    void changeTikkiSasImg(int imgNo, int imgType, PhotonPlayer pp)
    {
        if (imgType == 1)
        {
            GetComponent<SpriteRenderer>().sprite = makingImg_new[imgNo - 1];
        }
        else if (imgType == 2)
        {
            GetComponent<SpriteRenderer>().sprite = readyImg_new[imgNo - 1];
        }
        else if (imgType == 3)
        {
            GetComponent<SpriteRenderer>().sprite = burnImg_new[imgNo - 1];
        }
    }

    /// <summary>
    /// RPC receiver whose three flags are applied independently, in order: ready starts the red
    /// ring and plays the animator state named after the upgrade value, burnt hides the timer and
    /// shows burning smoke, and smoke turns off both smoke objects and the animator.
    /// </summary>
    [PunRPC]
    void changeTikkiSasSmoke(bool isready, bool isBurnt, bool isSmoke, int upgradedValue, PhotonPlayer pp)
    {
        if (isready)
        {
            // Remote copies never run rawReadyFunction, so the red ring starts here.
            this.isReady = true;
            CurrentTym = 100;
            GreenCircle.SetActive(false);
            RedCircle.SetActive(true);
            StartCoroutine("StartBurningTimer");
            StopCoroutine("StartMakingTimer");
            transform.Find("makingSmoke").gameObject.SetActive(false);
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().Play(upgradedValue.ToString());
        }
        if (isBurnt)
        {
            Timer.SetActive(false);
            transform.Find("makingSmoke").gameObject.SetActive(false);
            transform.Find("burningSmoke").gameObject.SetActive(true);
            GetComponent<Animator>().enabled = false;
        }
        if (isSmoke)
        {
            transform.Find("makingSmoke").gameObject.SetActive(false);
            transform.Find("burningSmoke").gameObject.SetActive(false);
            GetComponent<Animator>().enabled = false;
        }
    }

    /// <summary>
    /// Ticks once per second and restarts itself by name until counter reaches the making time
    /// minus 2, re-applying the fry loop each tick so the music setting is checked again. Then it
    /// makes the food tappable and ready, swaps to the ready sprite and animation, and hands over
    /// to rawBurnFunction.
    /// </summary>
    IEnumerator rawReadyFunction()
    {
        yield return new WaitForSeconds(1f);
        // With a stored making time of 12 this branch runs while counter goes from 0 to 9, so the
        // else branch is reached on the 11th tick, about 11 s after Start.
        if (counter < PlayerPrefs.GetInt(makingKey) - 2)
        {
            counter++;
            {
                if (this.name == "tikki")
                {
                    transform.Find("makingSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.TikkiFrySound;
                    transform.Find("makingSmoke").GetComponent<AudioSource>().loop = true;
                    transform.Find("makingSmoke").GetComponent<AudioSource>().volume = 1;
                    if (PlayerPrefs.GetInt("music_on", 1) == 1)
                    {
                        transform.Find("makingSmoke").GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        transform.Find("makingSmoke").GetComponent<AudioSource>().Stop();
                    }
                }
                else
                {
                    transform.Find("makingSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.SausageFrySound;
                    transform.Find("makingSmoke").GetComponent<AudioSource>().loop = true;
                    transform.Find("makingSmoke").GetComponent<AudioSource>().volume = 1;
                    if (PlayerPrefs.GetInt("music_on", 1) == 1)
                    {
                        transform.Find("makingSmoke").GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        transform.Find("makingSmoke").GetComponent<AudioSource>().Stop();
                    }
                }
            }
            StartCoroutine("rawReadyFunction");
        }
        else
        {
            // Reset so rawBurnFunction counts the burn time from zero.
            counter = 0;
            isCanDrag = true;
            isReady = true;

            // Outside the tutorial the red burning ring starts again from 100; in the tutorial the
            // ring is hidden instead.
            if (!PlayerPrefsX.GetBool("isTuotialActive"))
            {
                CurrentTym = 100;
                GreenCircle.SetActive(false);
                RedCircle.SetActive(true);
                StartCoroutine("StartBurningTimer");
                StopCoroutine("StartMakingTimer");
            }
            else if (PlayerPrefsX.GetBool("isTuotialActive"))
            {
                Timer.SetActive(false);
                StopCoroutine("StartMakingTimer");
            }

            GetComponent<SpriteRenderer>().sprite = readyImg_new[PlayerPrefs.GetInt(upgradedKey) - 1];
            transform.Find("makingSmoke").gameObject.SetActive(false);
            GetComponent<Animator>().enabled = true;

            GetComponent<Animator>().Play(PlayerPrefs.GetInt(upgradedKey).ToString()); //Image changed after animation
            // Remote copies get the ready sprite, and the ready-smoke RPC starts their own red
            // ring.
            if (GamePlayHandling.isOfflineMode == false)
            {
                if (photonView.isMine)
                {
                    photonView.RPC("changeTikkiSasImg", PhotonTargets.Others, upgradedNo_online, 2, PhotonNetwork.player);
                    photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, true, false, false, upgradedNo_online, PhotonNetwork.player);
                }
            }

            // In the tutorial the next step is shown and the food is raised 200 sorting orders.
            if (PlayerPrefsX.GetBool("isTuotialActive") && this.name == "tikki")
            {
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut5").gameObject.SetActive(false);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut6").gameObject.SetActive(true);

                SpriteRenderer sp = GetComponent<SpriteRenderer>();
                sp.sortingOrder = (sp.sortingOrder + 200);
            }
            if (PlayerPrefsX.GetBool("isTuotialActive") && this.name == "sas")
            {
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut14").gameObject.SetActive(false);
                GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut15").gameObject.SetActive(true);

                SpriteRenderer sp = GetComponent<SpriteRenderer>();
                sp.sortingOrder = (sp.sortingOrder + 200);

            }

            // rawBurnFunction starts with counter already back at 0.
            StopCoroutine("rawReadyFunction");
            StartCoroutine("rawBurnFunction");
        }
    }

    /// <summary>
    /// Plays the ready sound once, then ticks each second until counter reaches the burn time minus
    /// 2. On the last tick it marks the food burnt, keeps it draggable so a tap can bin it, shows
    /// the burnt sprite and looping burn sound, and tells remote copies.
    /// </summary>
    IEnumerator rawBurnFunction()
    {
        if (isReadySound == false)
        {
            isReadySound = true;
            SoundManager.Static.ReadySoundPlay();
        }


        yield return new WaitForSeconds(1f);
        // With a burn time of 22 this branch runs while counter goes from 0 to 19; in the tutorial
        // counter never advances, so the loop keeps restarting and the food never burns.
        if (counter < PlayerPrefs.GetInt(burningKey) - 2)
        {
            if (!PlayerPrefsX.GetBool("isTuotialActive"))//for fast tutorial
            {
                counter++;
                if (this.name == "tikki")
                {
                    transform.Find("burningSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.FoodBurnSound;
                    transform.Find("burningSmoke").GetComponent<AudioSource>().loop = true;
                    if (PlayerPrefs.GetInt("music_on", 1) == 1)
                    {
                    }
                    else
                    {
                        transform.Find("burningSmoke").GetComponent<AudioSource>().Stop();
                    }
                }
                else
                {
                    transform.Find("burningSmoke").GetComponent<AudioSource>().clip =SoundManager.Static.FoodBurnSound;
                    transform.Find("burningSmoke").GetComponent<AudioSource>().loop = true;
                    if (PlayerPrefs.GetInt("music_on", 1) == 1)
                    {
                    }
                    else
                    {
                        transform.Find("burningSmoke").GetComponent<AudioSource>().Stop();
                    }
                }
            }
            StartCoroutine("rawBurnFunction");
        }
        else
        {
            isCanDrag = true;
            isReady = false;
            // isBurnt sends the next tap to the dustbin branch of OnMouseDown and makes
            // checkAfterDrop skip the pulse.
            isBurnt = true;
            Timer.SetActive(false);
            StopCoroutine("StartBurningTimer");
            GetComponent<SpriteRenderer>().sprite = burnImg_new[PlayerPrefs.GetInt(upgradedKey) - 1];
            transform.Find("burningSmoke").gameObject.SetActive(true);
            if (this.name == "tikki")
            {
                transform.Find("burningSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.FoodBurnSound;
                transform.Find("burningSmoke").GetComponent<AudioSource>().loop = true;
                if (PlayerPrefs.GetInt("music_on", 1) == 1)
                {
                    transform.Find("burningSmoke").GetComponent<AudioSource>().Play();
                }
                else
                {
                    transform.Find("burningSmoke").GetComponent<AudioSource>().Stop();
                }
            }
            else
            {
                transform.Find("burningSmoke").GetComponent<AudioSource>().clip = SoundManager.Static.FoodBurnSound;
                transform.Find("burningSmoke").GetComponent<AudioSource>().loop = true;
                if (PlayerPrefs.GetInt("music_on", 1) == 1)
                {
                    transform.Find("burningSmoke").GetComponent<AudioSource>().Play();
                }
                else
                {
                    transform.Find("burningSmoke").GetComponent<AudioSource>().Stop();
                }
            }
            GetComponent<Animator>().enabled = false;
            if (GamePlayHandling.isOfflineMode == false)
            {
                if (photonView.isMine)
                {
                    // Type 3 selects the burnt sprite on remote copies, and the burnt-smoke RPC
                    // hides their timer.
                    photonView.RPC("changeTikkiSasImg", PhotonTargets.Others, upgradedNo_online, 3, PhotonNetwork.player);
                    photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, false, true, false, upgradedNo_online, PhotonNetwork.player);
                }
            }
            StopCoroutine("rawBurnFunction");
        }
    }

    /// <summary>
    /// Each frame maps CurrentTym to the ring shader's _Fill: 75 left out of 100 gives (100 - 75) /
    /// 100 = 0.25. The green ring is updated while not ready, the red one while ready and not
    /// burnt.
    /// </summary>
    void Update()
    {
        if (isReady == false)
        {
            if (CurrentTym >= 0)
            {
                Fill = (Maxtym - CurrentTym) / Maxtym;
                GreenCircle.GetComponent<Renderer>().material.SetFloat("_Fill", Fill);
            }
        }
        else if (isReady == true && isBurnt == false)
        {
            if (CurrentTym >= 0)
            {
                Fill = (Maxtym - CurrentTym) / Maxtym;
                RedCircle.GetComponent<Renderer>().material.SetFloat("_Fill", Fill);
            }
        }
        // While the SoundManager pause flag is set, both smoke sounds are stopped every frame,
        // including any a coroutine has just restarted.
        if (SoundManager.Static.PauseSound)
        {
            if (transform.Find("makingSmoke").GetComponent<AudioSource>().isPlaying)
            {
                transform.Find("makingSmoke").GetComponent<AudioSource>().Stop();
            }
            if (transform.Find("burningSmoke").GetComponent<AudioSource>().isPlaying)
            {
                transform.Find("burningSmoke").GetComponent<AudioSource>().Stop();
            }
        }
    }

    /// <summary>
    /// Acts only once the food is ready or burnt. Unburnt food goes to the slot search for its
    /// kind; burnt food tweens to the opened dustbin and is finished by checkAfterDrop. Online, the
    /// owner then tells other copies to turn off smoke and animation, whatever the tap found.
    /// </summary>
    void OnMouseDown()
    {
        if (isCanDrag)
        {
            if (PlayerPrefsX.GetBool("isTuotialActive") && (this.name == "tikki"))
            {

            }
            else if (PlayerPrefsX.GetBool("isTuotialActive") && (this.name == "sas"))
            {

            }
            else
            {
                GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer;
            } // for tutorial whe edrag this img we get changing layer issue
            // An object named neither tikki nor sas does nothing here unless it is burnt.
            if (this.name == "tikki" && !isBurnt)
            {
                checkForRightPlace_tikki();
            }
            else if (this.name == "sas" && !isBurnt)
            {
                checkForRightPlace_Sausage();
            }
            else if (isBurnt)
            {
                selected_obj = DE.Dustbin.gameObject;
                DE.Dustbin.gameObject.GetComponent<SpriteRenderer>().sprite = DE.dustbinOpen;
                // The callback sets isCollide so checkAfterDrop takes the dustbin branch for this
                // object.
                LeanTween.move(gameObject, selected_obj.transform.position, 0.05f).setEase(LeanTweenType.linear).setOnComplete(() =>
                  {
                      isCollide = true;
                      isDropped = false;
                      checkAfterDrop();

                  });
            }
            if (GamePlayHandling.isOfflineMode == false)
            {
                if (photonView.isMine)
                {
                    photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, false, false, true, upgradedNo_online, PhotonNetwork.player);
                }
            }
        }
    }

    /// <summary>
    /// Looks at the three bun slots in raw_data and sends the food to the first one tagged
    /// "Filled", retagging it. The tween's callback resets the bun's scale and calls checkAfterDrop
    /// with isCollide set. With no free bun, checkAfterDrop only pulses the food, and the ready or
    /// burnt smoke state is re-sent while isDropped is true.
    /// </summary>
    void checkForRightPlace_tikki()
    {
        GameObject[] burgers = new GameObject[3];

        if (raw_data.burger1 != null)
        {
            burgers[0] = raw_data.burger1;
        }
        if (raw_data.burger2 != null)
        {
            burgers[1] = raw_data.burger2;
        }
        if (raw_data.burger3 != null)
        {
            burgers[2] = raw_data.burger3;
        }

        // Array order sets priority: burger1 is tried before burger2 and burger3, and empty slots
        // stay null and are skipped.
        foreach (GameObject burger in burgers)
        {
            if (burger != null)
            {
                if (burger.tag == "Filled")
                {
                    transform.Find("makingSmoke").gameObject.SetActive(false);
                    transform.Find("burningSmoke").gameObject.SetActive(false);
                    GetComponent<Animator>().enabled = false;
                    // Retagged and no longer tappable before the tween starts, so a second tap
                    // during the 0.05 s move cannot send it to this or another bun.
                    burger.tag = "Filled+Tikki";
                    isCanDrag = false;
                    Timer.SetActive(false);
                    LeanTween.move(gameObject, burger.transform.position, 0.05f).setEase(LeanTweenType.linear).setOnComplete(() =>
                    {
                        isCollide = true;
                        isDropped = false;
                        selected_obj = burger.gameObject;
                        // The bun's scale comes from its itemsHandling when present, otherwise it
                        // is reset to 1.
                        if (selected_obj.GetComponent<itemsHandling>() != null)
                        {
                            initialScale = selected_obj.GetComponent<itemsHandling>().initial_scale;
                            MovingScale = selected_obj.GetComponent<itemsHandling>().Moving_Scale;
                            selected_obj.transform.localScale = initialScale;
                        }
                        else
                        {
                            selected_obj.transform.localScale = new Vector3(1f, 1f, 1f);
                        }
                        checkAfterDrop();
                    });
                    // Returning skips the no-slot path below, so checkAfterDrop runs only from the
                    // tween callback.
                    return;
                }
            }
        }
        // No free bun: isCollide is false here, so checkAfterDrop only pulses the food in place.
        checkAfterDrop();
        if (isDropped == true)
        {
            if (isReady)
            {
                if (GamePlayHandling.isOfflineMode == false)
                {
                    if (photonView.isMine)
                    {
                        photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, true, false, false, upgradedNo_online, PhotonNetwork.player);
                    }
                }
            }
            else if (isBurnt)
            {
                if (GamePlayHandling.isOfflineMode == false)
                {
                    if (photonView.isMine)
                    {
                        photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, false, true, false, upgradedNo_online, PhotonNetwork.player);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same flow as checkForRightPlace_tikki over the three sausage slots, retagging the chosen one
    /// "Filled+Sas".
    /// </summary>
    void checkForRightPlace_Sausage()
    {
        GameObject[] sausages = new GameObject[3];
        if (raw_data.sausage1 != null)
        {
            sausages[0] = raw_data.sausage1;
        }
        if (raw_data.sausage2 != null)
        {
            sausages[1] = raw_data.sausage2;
        }
        if (raw_data.sausage3 != null)
        {
            sausages[2] = raw_data.sausage3;
        }
        foreach (GameObject sausage in sausages)
        {
            if (sausage != null)
            {
                if (sausage.tag == "Filled")
                {
                    transform.Find("makingSmoke").gameObject.SetActive(false);
                    transform.Find("burningSmoke").gameObject.SetActive(false);
                    GetComponent<Animator>().enabled = false;
                    sausage.tag = "Filled+Sas";
                    isCanDrag = false;
                    Timer.SetActive(false);
                    LeanTween.move(gameObject, sausage.transform.position, 0.05f).setEase(LeanTweenType.linear).setOnComplete(() =>
                    {
                        isCollide = true;
                        isDropped = false;
                        selected_obj = sausage.gameObject;
                        if (selected_obj.GetComponent<itemsHandling>() != null)
                        {
                            initialScale = selected_obj.GetComponent<itemsHandling>().initial_scale;
                            MovingScale = selected_obj.GetComponent<itemsHandling>().Moving_Scale;
                            selected_obj.transform.localScale = initialScale;
                        }
                        else
                        {
                            selected_obj.transform.localScale = new Vector3(1f, 1f, 1f);
                        }
                        checkAfterDrop();
                    });
                    return;
                }
            }
        }
        checkAfterDrop();
        if (isDropped == true)
        {
            if (isReady)
            {
                if (GamePlayHandling.isOfflineMode == false)
                {
                    if (photonView.isMine)
                    {
                        photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, true, false, false, upgradedNo_online, PhotonNetwork.player);
                    }
                }
            }
            else if (isBurnt)
            {
                if (GamePlayHandling.isOfflineMode == false)
                {
                    if (photonView.isMine)
                    {
                        photonView.RPC("changeTikkiSasSmoke", PhotonTargets.Others, false, true, false, upgradedNo_online, PhotonNetwork.player);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pulses an object from final_scale up past final_scale + 0.2 in 0.05 steps, back down past
    /// final_scale, then snaps it to final_scale. A call made while IsScaling is set ends without
    /// scaling.
    /// </summary>
    IEnumerator scale_obj(GameObject requiredItem, float final_scale)
    {
        if (IsScaling == false)
        {
            IsScaling = true;
            yield return new WaitForSeconds(0.0001f);
            for (float i = final_scale; i <= final_scale + 0.2f; )
            {
                i += 0.05f;
                requiredItem.transform.localScale = new Vector3(i, i, 1);
                yield return (new WaitForSeconds(0.001f));
            }
            for (float i = final_scale + 0.2f; i >= final_scale; )
            {
                i -= 0.05f;
                requiredItem.transform.localScale = new Vector3(i, i, 1);
                yield return (new WaitForSeconds(0.001f));
            }
            requiredItem.transform.localScale = new Vector3(final_scale, final_scale, 1);
            StopCoroutine(scale_obj(requiredItem, final_scale));
            IsScaling = false;
          
        }
        else
        {
            StopCoroutine(scale_obj(requiredItem, final_scale));
        }
    }

    /// <summary>
    /// Quick pulse: the 0.4 step is larger than the 0.2 range, so each loop runs once. For
    /// final_scale 1 the scale goes to 1.4, then 0.8, then is snapped to 1.
    /// </summary>
    IEnumerator scale_objBurHD(GameObject requiredItem, float final_scale)
    {
        yield return new WaitForSeconds(0.0001f);
        for (float i = final_scale; i <= final_scale + 0.2f; )
        {
            i += 0.4f;
            requiredItem.transform.localScale = new Vector3(i, i, 1);
            yield return (new WaitForSeconds(0.001f));
        }
        for (float i = final_scale + 0.2f; i >= final_scale; )
        {
            i -= 0.4f;
            requiredItem.transform.localScale = new Vector3(i, i, 1);
            yield return (new WaitForSeconds(0.001f));
        }
        requiredItem.transform.localScale = new Vector3(final_scale, final_scale, 1);
        StopCoroutine(scale_objBurHD(requiredItem, final_scale));
       
    }

    /// <summary>
    /// RPC receiver that removes a remote copy 0.05 s later.
    /// </summary>
    [PunRPC]
    void destroyMetikkisas(PhotonPlayer pp)
    {
        Destroy(this.gameObject, 0.05f);
    }

    /// <summary>
    /// Consumes isCollide from a finished tween. For a slot it shows the slot's child named like
    /// this object, pulses the slot, updates it through itemsHandling, advances the tutorial, hides
    /// this sprite and destroys this object on every copy. For the dustbin it closes the lid, lets
    /// dustbinHandling react and destroys the same way. Without a collision, unburnt food only
    /// pulses.
    /// </summary>
    void checkAfterDrop()
    {
        if (isCollide == true)
        {
            isCollide = false;
            if (selected_obj.name != "Dustbin")
            {
                // The slot must have a child named exactly like this object.
                selected_obj.transform.Find(this.name).gameObject.SetActive(true); //swithc on image of food
                StartCoroutine(scale_objBurHD(selected_obj, selected_obj.transform.localScale.x));

                if (selected_obj.GetComponent<itemsHandling>() != null)
                {
                    initialScale = selected_obj.GetComponent<itemsHandling>().initial_scale;
                    MovingScale = selected_obj.GetComponent<itemsHandling>().Moving_Scale;
                    selected_obj.transform.localScale = initialScale;
                    selected_obj.GetComponent<itemsHandling>().changeBurgerSasImg_local();
                }
                if (PlayerPrefsX.GetBool("isTuotialActive") && this.name == "tikki")
                {
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut6").gameObject.SetActive(false);
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut7").gameObject.SetActive(false);

                    // Finishing the tikki tutorial step starts tutorial customer generation.
                    GameObject.Find("PlayMode/CustomerGeneration").GetComponent<CustomerGenration>().startGenerationFor_tut();
                }
                if (PlayerPrefsX.GetBool("isTuotialActive") && this.name == "sas")
                {
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut15").gameObject.SetActive(false);
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut16").gameObject.SetActive(true);
                }
                if (GetComponent<SpriteRenderer>() != null)
                {
                    GetComponent<SpriteRenderer>().enabled = false;
                }
                if (GamePlayHandling.isOfflineMode == false)
                {
                    if (photonView.isMine)
                    {
                        photonView.RPC("destroyMetikkisas", PhotonTargets.Others, PhotonNetwork.player);
                    }
                }
                Destroy(this.gameObject, 0.1f);
            }
            else
            {
                // Closes the lid sprite that OnMouseDown opened.
                selected_obj.gameObject.GetComponent<SpriteRenderer>().sprite = DE.dusbinClose; //dustbin closed
                if (selected_obj.GetComponent<dustbinHandling>() != null)
                {
                    selected_obj.GetComponent<dustbinHandling>().checkForDustbin();
                }
                if (GetComponent<SpriteRenderer>() != null)
                {
                    GetComponent<SpriteRenderer>().enabled = false;
                }
                if (GamePlayHandling.isOfflineMode == false)
                {
                    if (photonView.isMine)
                    {
                        photonView.RPC("destroyMetikkisas", PhotonTargets.Others, PhotonNetwork.player);
                    }
                }
                Destroy(this.gameObject, 0.1f);
            }
        }
        else
        {
            if (!isBurnt)
            {
                StartCoroutine(scale_obj(gameObject, transform.localScale.x));
            }
        }
    }

    /// <summary>
    /// Every 0.1 s removes CookingTym from CurrentTym and restarts itself by name. Once CurrentTym
    /// is at or below zero it swaps to the red ring and starts StartBurningTimer without refilling
    /// CurrentTym; rawReadyFunction refills it to 100 outside the tutorial.
    /// </summary>
    IEnumerator StartMakingTimer()
    {
        yield return new WaitForSeconds(0.1f);
        if (CurrentTym > 0)
        {
            CurrentTym -= CookingTym;
            StartCoroutine("StartMakingTimer");
        }
        else
        {
            StopCoroutine("StartMakingTimer");
            GreenCircle.SetActive(false);
            RedCircle.SetActive(true);
            StartCoroutine("StartBurningTimer");
        }
    }
    /// <summary>
    /// Same 0.1-second drain using BurningTym; it stops restarting once CurrentTym is at or below
    /// zero.
    /// </summary>
    IEnumerator StartBurningTimer()
    {
        yield return new WaitForSeconds(0.1f);
        if (CurrentTym > 0)
        {
            CurrentTym -= BurningTym;
            StartCoroutine("StartBurningTimer");
        }
        else
        {
            StopCoroutine("StartBurningTimer");
        }
    }

}

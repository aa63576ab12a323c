/*
 * Runs one food item on the serving board (a burger, sausage, fries, drink or cupcake) in offline
 * or Photon online play. Start finds the item's slot from its name and PlaceNo, records its
 * starting sort order and scale, starts the drink's fill timer, and picks sprites from upgrade
 * levels. A click raises the item, rebuilds its name from its active topping children, and is then
 * routed as a single or double click. A single click looks for a matching unserved order and
 * tweens the item there; a double click throws a burger or sausage into the dustbin. Both end in
 * checkAfterDrop, which reads isCollide and selected_obj, so those must be set first; online, RPCs
 * copy sort order, removal and burger or sausage sprites to other clients.
 */
using System.Collections;
using UnityEngine;

public class itemsHandling : Photon.PunBehaviour
{
    /// <summary>
    /// Set true when a single click found no matching order and the item pulsed in place; set false
    /// once it is served or discarded.
    /// </summary>
    public bool isDropped;

    /// <summary>
    /// Gates both OnMouseDown and checkAfterDrop; in this class only the drink's fill coroutine
    /// sets it, once filling ends.
    /// </summary>
    public bool isCanDrag;

    /// <summary>
    /// Sort order used while the item is picked up outside the tutorial; a drink's fill sprite is
    /// drawn at this value plus one.
    /// </summary>
    public int pickUpLayer;

    /// <summary>
    /// Only 1, 2 or 3 choose a slot in Start; any other value leaves Place unset for burgers,
    /// sausages and fries.
    /// </summary>
    public int PlaceNo;

    private Vector3 initial_position;

    /// <summary>
    /// Sort order captured in Start and sent to other clients when the drink finishes filling.
    /// </summary>
    private int initial_layer;

    /// <summary>
    /// Restored on every drop and before each burger or sausage sprite refresh, undoing the 1.1
    /// scale set while flying to an order.
    /// </summary>
    public Vector3 initial_scale;

    /// <summary>
    /// Starting scale grown by 0.1 on x and y with z fixed at 1, for example 1 becomes 1.1.
    /// </summary>
    public Vector3 Moving_Scale;

    /// <summary>
    /// PlayerPrefs key that holds the drink's fill time in whole seconds.
    /// </summary>
    private string makingKey;

    /// <summary>
    /// Number of one-second steps the drink fill has run; reset to 0 when the drink is ready.
    /// </summary>
    private int count;

    public Sprite readyImg;

    public Sprite pickUpImg;

    private PhotonView photonView;

    /// <summary>
    /// Live copy of the Check prefab, shown briefly over a served order.
    /// </summary>
    private GameObject check;

    public GameObject Check;

    /// <summary>
    /// Slot the item sits in; its tag is set to "Empty" when the item leaves for an order or the
    /// dustbin.
    /// </summary>
    private GameObject Place;

    private DataEntry DE;

    /// <summary>
    /// True only after the item reached an order or the dustbin; checkAfterDrop uses it to choose
    /// between serving and pulsing in place.
    /// </summary>
    private bool isCollide;

    /// <summary>
    /// Order child being served, or the dustbin on a double click.
    /// </summary>
    private GameObject selected_obj;

    /// <summary>
    /// Customer whose order matched, told to recheck its order after serving.
    /// </summary>
    private GameObject selectedCustomer;

    /// <summary>
    /// Time of the last click, compared against delayBetween2Clicks to tell single from double
    /// clicks.
    /// </summary>
    private float lastClickTime;

    private float delayBetween2Clicks = 0.2f;

    private void Start()
    {
        // Substring checks run in this order, so a name containing "burger" takes the burger slots
        // before any later test is tried.
        if (name.Contains("burger"))
        {
            switch (PlaceNo)
            {
                case 1:
                    Place = GameObject.Find("PlayMode/game_data/BurgerSas_data/burger_bun_place/place1");
                    break;
                case 2:
                    Place = GameObject.Find("PlayMode/game_data/BurgerSas_data/burger_bun_place/place2");
                    break;
                case 3:
                    Place = GameObject.Find("PlayMode/game_data/BurgerSas_data/burger_bun_place/place3");
                    break;
            }
        }
        else if (name.Contains("sausage"))
        {
            switch (PlaceNo)
            {
                case 1:
                    Place = GameObject.Find("PlayMode/game_data/BurgerSas_data/sas_bun_place/place1");
                    break;
                case 2:
                    Place = GameObject.Find("PlayMode/game_data/BurgerSas_data/sas_bun_place/place2");
                    break;
                case 3:
                    Place = GameObject.Find("PlayMode/game_data/BurgerSas_data/sas_bun_place/place3");
                    break;
            }
        }
        else if (name.Contains("fry"))
        {
            switch (PlaceNo)
            {
                case 1:
                    Place = GameObject.Find("PlayMode/game_data/FrenchFry_data/fry_place/place1");
                    break;
                case 2:
                    Place = GameObject.Find("PlayMode/game_data/FrenchFry_data/fry_place/place2");
                    break;
                case 3:
                    Place = GameObject.Find("PlayMode/game_data/FrenchFry_data/fry_place/place3");
                    break;
            }
        }
        else if (transform.name == "cupcake1")
        {
            Place = GameObject.Find("PlayMode/game_data/readyToServe/cupcake1");
        }
        else if (transform.name == "cupcake2")
        {
            Place = GameObject.Find("PlayMode/game_data/readyToServe/cupcake2");
        }
        DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();
        count = 0;
        initial_position = transform.position;
        // Needs a SpriteRenderer on this object; the value is later sent to other clients as the
        // resting sort order.
        initial_layer = transform.GetComponent<SpriteRenderer>().sortingOrder;
        initial_scale = transform.localScale;
        Moving_Scale = new Vector3(initial_scale.x + 0.1f, initial_scale.y + 0.1f, 1f);
        // Offline, photonView stays null, so every later isMine check sits behind an offline test
        // that short-circuits first.
        if (!GamePlayHandling.isOfflineMode)
        {
            photonView = GetComponent<PhotonView>();
        }
        // Only the owning client, or offline play, runs the fill timer, so a drink is never timed
        // twice for one player.
        if (!GamePlayHandling.isOfflineMode && photonView.isMine)
        {
            if (name == "drink")
            {
                makingKey = "DrinkMakingTime_first";
                StartCoroutine("startDrinkMaking");
            }
        }
        else if (GamePlayHandling.isOfflineMode && name == "drink")
        {
            makingKey = "DrinkMakingTime_first";
            StartCoroutine("startDrinkMaking");
        }
        if (GamePlayHandling.isOfflineMode)
        {
            if (name == "drink")
            {
                // Upgrade level 0 keeps the default sprite; level N picks array element N−1, so
                // level 2 uses index 1.
                if (PlayerPrefs.GetInt("drinkUpdateNo_first") != 0)
                {
                    GetComponent<SpriteRenderer>().sprite = DE.drinkUpgrade[PlayerPrefs.GetInt("drinkUpdateNo_first") - 1];
                }
                // Shows the pouring animation and loops its fill sound, playing it only when the
                // music setting (default 1) is on.
                transform.Find("fill_anim").gameObject.SetActive(true);
                transform.Find("fill_anim").GetComponent<AudioSource>().clip = SoundManager.Static.CoffeeFillSound;
                transform.Find("fill_anim").GetComponent<AudioSource>().loop = true;
                if (PlayerPrefs.GetInt("music_on", 1) == 1)
                {
                    transform.Find("fill_anim").GetComponent<AudioSource>().Play();
                }
                else
                {
                    transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
                }
            }
            else if (name == "fry" && PlayerPrefs.GetInt("fryUpdateNo_first") != 0)
            {
                GetComponent<SpriteRenderer>().sprite = DE.fryUpgrade[PlayerPrefs.GetInt("fryUpdateNo_first") - 1];
            }
        }
        else if (name == "drink")
        {
            if (DE.drinkUpgradeNo_online != 0)
            {
                GetComponent<SpriteRenderer>().sprite = DE.drinkUpgrade[DE.drinkUpgradeNo_online - 1];
            }
            transform.Find("fill_anim").gameObject.SetActive(true);
            transform.Find("fill_anim").GetComponent<AudioSource>().clip = SoundManager.Static.CoffeeFillSound;
            transform.Find("fill_anim").GetComponent<AudioSource>().loop = true;
            if (PlayerPrefs.GetInt("music_on", 1) == 1)
            {
                transform.Find("fill_anim").GetComponent<AudioSource>().Play();
            }
            else
            {
                transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
            }
        }
        else if (name == "fry" && DE.fryUpgradeNo_online != 0)
        {
            GetComponent<SpriteRenderer>().sprite = DE.fryUpgrade[DE.fryUpgradeNo_online - 1];
        }
        // Offline every burger or sausage sets its own sprite; online only the owner does, and it
        // then sends the sprite to others.
        if (GamePlayHandling.isOfflineMode)
        {
            if (name == "burger" || name == "sausage")
            {
                changeBurgerSasImg_local();
            }
        }
        else if ((name == "burger" || name == "sausage") && photonView.isMine)
        {
            changeBurgerSasImg_local();
        }
    }

    private IEnumerator startDrinkMaking()
    {
        // Each pass waits one second and restarts itself until count reaches the stored time minus
        // 2, so the drink is ready after time−1 seconds; with 5 stored, count goes 0, 1, 2 and the
        // fourth pass, at 4 seconds, finishes. A missing key reads as 0, giving 1 second.
        yield return new WaitForSeconds(1f);
        if (count < PlayerPrefs.GetInt(makingKey) - 2)
        {
            count++;
            StartCoroutine("startDrinkMaking");
            yield break;
        }
        // Ready: the drink becomes draggable and swaps the pouring animation for the full sprite.
        isCanDrag = true;
        count = 0;
        transform.Find("fill").gameObject.SetActive(true);
        transform.Find("fill_anim").gameObject.SetActive(false);
        if (!GamePlayHandling.isOfflineMode && photonView.isMine)
        {
            // Other clients switch their copy to the full sprite and put it back at its resting
            // sort order.
            photonView.RPC("changeImage", PhotonTargets.Others, initial_layer, PhotonNetwork.player);
        }
        StopCoroutine("startDrinkMaking");
    }

    private void Update()
    {
        // Runs each frame for drinks only, keeping the fill sound in step with the pause state and
        // the music setting while the animation is shown.
        if (name == "drink")
        {
            if (!SoundManager.Static.PauseSound)
            {
                if (PlayerPrefs.GetInt("music_on", 1) == 1)
                {
                    if (transform.Find("fill_anim").gameObject.activeSelf && !transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying)
                    {
                        transform.Find("fill_anim").GetComponent<AudioSource>().Play();
                    }
                }
                else if (transform.Find("fill_anim").gameObject.activeSelf && transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying)
                {
                    transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
                }
            }
            else if (transform.Find("fill_anim").gameObject.activeSelf && transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying)
            {
                transform.Find("fill_anim").GetComponent<AudioSource>().Stop();
            }
        }
    }

    [PunRPC]
    private void changeImage(int layer, PhotonPlayer pp)
    {
        if (transform.name == "drink")
        {
            transform.Find("fill").gameObject.SetActive(true);
            transform.Find("fill_anim").gameObject.SetActive(false);
            transform.Find("fill").GetComponent<SpriteRenderer>().sortingOrder = layer + 1;
        }
        transform.GetComponent<SpriteRenderer>().sortingOrder = layer;
    }

    [PunRPC]
    private void destroyMe(PhotonPlayer pp)
    {
        Destroy(gameObject, 0.1f);
    }

    private void OnMouseDown()
    {
        // Clicks are ignored while a prompt is shown or before the item may be dragged.
        if (GameUIHandling.isStopForPromptOnly || !isCanDrag)
        {
            return;
        }
        if (PlayerPrefsX.GetBool("isTuotialActive"))
        {
            // In the tutorial, 200 is added only while the order is under 100, so repeated clicks
            // lift it once: 5 becomes 205, not 405.
            if (transform.GetComponent<SpriteRenderer>().sortingOrder < 100)
            {
                SpriteRenderer component = transform.GetComponent<SpriteRenderer>();
                component.sortingOrder = component.sortingOrder + 200;
            }
        }
        else
        {
            transform.GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer;
        }
        if (!GamePlayHandling.isOfflineMode && photonView.isMine)
        {
            // Others raise their copy too, always to pickUpLayer, even in the tutorial.
            photonView.RPC("changeImage", PhotonTargets.Others, pickUpLayer, PhotonNetwork.player);
        }
        if (name == "drink")
        {
            transform.Find("fill").GetComponent<SpriteRenderer>().sortingOrder = pickUpLayer + 1;
        }
        else if (name.Contains("burger"))
        {
            string text = "burger";
            if (transform.Find("tikki").gameObject.activeSelf)
            {
                text += "+tikki";
            }
            if (transform.Find("tomato").gameObject.activeSelf)
            {
                text += "+tomato";
            }
            if (transform.Find("lattuce").gameObject.activeSelf)
            {
                text += "+lattuce";
            }
            name = text;
        }
        else if (name.Contains("sausage"))
        {
            // Same rebuild for sausages, in order sas then sauce, for example "sausage+sas".
            string text2 = "sausage";
            if (transform.Find("sas").gameObject.activeSelf)
            {
                text2 += "+sas";
            }
            if (transform.Find("sauce").gameObject.activeSelf)
            {
                text2 += "+sauce";
            }
            name = text2;
        }
        OnClickCallBack();
    }

    private void checkAfterDrop()
    {
        if (!isCanDrag)
        {
            return;
        }
        transform.localScale = initial_scale;
        if (!isCollide)
        {
            // No target reached: the item stays where it is and pulses, and cupcakes drop back to
            // sort order 0.
            isDropped = true;
            if (transform.name == "cupcake1" || transform.name == "cupcake2")
            {
                GetComponent<SpriteRenderer>().sortingOrder = 0;
            }
            StartCoroutine(scale_obj(gameObject, transform.localScale.x));
            return;
        }
        isDropped = false;
        // An order child is tagged served and hidden; the dustbin instead gets its closed sprite
        // and runs its own check.
        if (selected_obj.name != "Dustbin")
        {
            selected_obj.tag = "served";
            selected_obj.SetActive(false);
        }
        else
        {
            selected_obj.gameObject.GetComponent<SpriteRenderer>().sprite = DE.dusbinClose;
            if (selected_obj.GetComponent<dustbinHandling>() != null)
            {
                selected_obj.GetComponent<dustbinHandling>().checkForDustbin();
            }
        }
        if (selectedCustomer != null)
        {
            selectedCustomer.GetComponent<CustomerHandling>().checkServedItem();
        }
        // In the tutorial, serving a burger moves from step 8 to step 9, and a sausage from step
        // 16 to step 17.
        if (PlayerPrefsX.GetBool("isTuotialActive") && name.Contains("burger"))
        {
            GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut8").gameObject.SetActive(false);
            GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut9").gameObject.SetActive(true);
        }
        if (PlayerPrefsX.GetBool("isTuotialActive") && name.Contains("sausage"))
        {
            GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut16").gameObject.SetActive(false);
            GameObject.Find("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find("tut17").gameObject.SetActive(true);
        }
        if (!GamePlayHandling.isOfflineMode && photonView.isMine)
        {
            // Only the owner tells others to remove their copy, so the message is sent once.
            photonView.RPC("destroyMe", PhotonTargets.Others, PhotonNetwork.player);
        }
        // Hides the item at once, drink fill included, before it is destroyed.
        if (GetComponent<SpriteRenderer>() != null)
        {
            GetComponent<SpriteRenderer>().enabled = false;
        }
        if (transform.name == "drink")
        {
            transform.Find("fill").gameObject.SetActive(false);
        }
        Destroy(gameObject);
    }

    public void OnClickCallBack()
    {
        // A click within 0.2 s of the last is a double; otherwise a delayed check runs. With
        // clicks at 1.00 and 1.15, the second is a double and the first's check at 1.20 sees 0.05
        // s since the last click, so no single click fires. lastClickTime must be updated after
        // this test.
        if (Time.time - lastClickTime < delayBetween2Clicks)
        {
            OnDoubleClickMethod();
        }
        else
        {
            StartCoroutine(OnClickCoroutine());
        }
        lastClickTime = Time.time;
    }

    private IEnumerator OnClickCoroutine()
    {
        // Fires a single click only if no later click moved lastClickTime during the wait.
        yield return new WaitForSeconds(delayBetween2Clicks);
        if (Time.time - lastClickTime >= delayBetween2Clicks)
        {
            OnSingleClickMethod();
        }
    }

    private IEnumerator scale_obj(GameObject requiredItem, float final_scale)
    {
        yield return new WaitForSeconds(0.0001f);
        float i = final_scale;
        while (i <= final_scale + 0.2f)
        {
            i += 0.05f;
            requiredItem.transform.localScale = new Vector3(i, i, 1f);
            yield return new WaitForSeconds(0.001f);
        }
        i = final_scale + 0.2f;
        while (i >= final_scale)
        {
            i -= 0.05f;
            requiredItem.transform.localScale = new Vector3(i, i, 1f);
            yield return new WaitForSeconds(0.001f);
        }
        // Float steps can overshoot by up to one step either way; this final set removes that
        // drift.
        requiredItem.transform.localScale = new Vector3(final_scale, final_scale, 1f);
    }

    private void OnSingleClickMethod()
    {
        // Takes the first match in list order, skipping customers that timed out or whose order is
        // hidden, and order children that are hidden, already served or named differently.
        if (CustomerGenration.CustomerList != null)
        {
            foreach (GameObject customer in CustomerGenration.CustomerList)
            {
                if (customer.GetComponent<CustomerHandling>().isTimeOut || !customer.transform.Find("Order").gameObject.activeSelf)
                {
                    continue;
                }
                foreach (Transform item in customer.transform.Find("Order"))
                {
                    if (name != item.name || !item.gameObject.activeSelf || item.tag == "served")
                    {
                        continue;
                    }
                    selected_obj = item.gameObject;
                    selectedCustomer = customer;
                    // Marked served right away, so another item clicked during the 0.2 s flight
                    // cannot claim the same order child.
                    item.tag = "served";
                    ConditionSuccess(selected_obj);
                    return;
                }
            }
        }
        // No match: selected_obj is not set here, so checkAfterDrop normally takes its
        // not-collided path and pulses the item in place.
        checkAfterDrop();
    }

    private void ConditionSuccess(GameObject Goal)
    {
        // Frees the slot so a new item can be placed there.
        if (name.Contains("burger") || name.Contains("sausage") || name.Contains("fry") || name.Contains("cupcake1") || name.Contains("cupcake2"))
        {
            Place.tag = "Empty";
        }
        if (transform.name == "cupcake1")
        {
            // Cupcakes lower their stored stock count by one when sent to an order.
            PlayerPrefs.SetInt("cupcake1_count", PlayerPrefs.GetInt("cupcake1_count") - 1);
        }
        if (transform.name == "cupcake2")
        {
            PlayerPrefs.SetInt("cupcake2_count", PlayerPrefs.GetInt("cupcake2_count") - 1);
        }
        transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        // After a 0.2 s flight, the flag is set and a check mark appears 0.12 to the left of the
        // order child. The mark is parented to the order's parent, so it keeps scaling and fading
        // after checkAfterDrop destroys this item.
        LeanTween.move(gameObject, Goal.transform.position, 0.2f).setOnComplete(() =>
        {
            isCollide = true;
            isDropped = false;
            check = Instantiate(Check);
            check.transform.parent = Goal.transform.parent;
            check.transform.position = new Vector3(Goal.transform.position.x - 0.12f, Goal.transform.position.y, Goal.transform.position.z);
            check.transform.name = "Check";
            LeanTween.scale(check, new Vector3(0.05f, 0.05f, 1f), 0.2f).setOnComplete(() =>
            {
                LeanTween.alpha(check, 0f, 0.2f).setOnComplete(() =>
                {
                    Destroy(check, 0f);
                });
            });
            checkAfterDrop();
        });
    }

    private void OnDoubleClickMethod()
    {
        // Only burgers and sausages can be discarded; any other item treats a double click as a
        // single click.
        if (name.Contains("burger") || name.Contains("sausage"))
        {
            Place.tag = "Empty";
            selected_obj = DE.Dustbin;
            selected_obj.gameObject.GetComponent<SpriteRenderer>().sprite = DE.dustbinOpen;
            // Opens the dustbin and flies there linearly in 0.15 s; outside the tutorial
            // checkAfterDrop closes the bin and destroys the item.
            LeanTween.move(gameObject, DE.Dustbin.transform.position, 0.15f).setEase(LeanTweenType.linear).setOnComplete(() =>
            {
                if (!PlayerPrefsX.GetBool("isTuotialActive"))
                {
                    isCollide = true;
                    checkAfterDrop();
                }
                else
                {
                    // In the tutorial the item is not counted as discarded: the bin just closes
                    // and the item is removed, with no removal message to other clients.
                    isCollide = false;
                    selected_obj.gameObject.GetComponent<SpriteRenderer>().sprite = DE.dusbinClose;
                }
                Destroy(gameObject, 0f);
            });
        }
        else
        {
            OnSingleClickMethod();
        }
    }

    [PunRPC]
    private void changeBurgerSasImg(string name, int updateno, PhotonPlayer pp)
    {
        // The sender's non-empty nickname is stored as the opponent's name.
        if (pp.NickName != string.Empty && pp.NickName != null)
        {
            Engine.enemyName = pp.NickName;
        }
        // DataEntry is looked up here in case this message arrives before Start has run.
        if (DE == null)
        {
            DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();
        }
        if (base.name.Contains("burger"))
        {
            if (name == "burger")
            {
                // Upgrade number N selects element N−1; a combination not listed keeps the current
                // sprite but the name is still copied.
                GetComponent<SpriteRenderer>().sprite = DE.burgerUpdate[updateno - 1];
            }
            else if (name == "burger+tikki")
            {
                GetComponent<SpriteRenderer>().sprite = DE.burgerTikkiUpdate[updateno - 1];
            }
            else if (name == "burger+tikki+lattuce")
            {
                GetComponent<SpriteRenderer>().sprite = DE.burgerLattuceUpgrade[updateno - 1];
            }
            else if (name == "burger+tikki+tomato")
            {
                GetComponent<SpriteRenderer>().sprite = DE.burgerTomatoUpgrade[updateno - 1];
            }
            else if (name == "burger+tikki+tomato+lattuce")
            {
                GetComponent<SpriteRenderer>().sprite = DE.burgerTomLatUpgrade[updateno - 1];
            }
            base.name = name;
        }
        else if (base.name.Contains("sausage"))
        {
            if (name == "sausage")
            {
                GetComponent<SpriteRenderer>().sprite = DE.hotdogUpdate[updateno - 1];
            }
            else if (name == "sausage+sas")
            {
                GetComponent<SpriteRenderer>().sprite = DE.hotDogSasUpdate[updateno - 1];
            }
            else if (name == "sausage+sas+sauce")
            {
                GetComponent<SpriteRenderer>().sprite = DE.hotDogSasTomUpdate[updateno - 1];
            }
            base.name = name;
        }
    }

    public void changeBurgerSasImg_local()
    {
        // Resets scale, rebuilds the name from active toppings as OnMouseDown does, then sets the
        // sprite for that combination and upgrade level.
        transform.localScale = initial_scale;
        if (name.Contains("burger"))
        {
            string text = "burger";
            if (transform.Find("tikki").gameObject.activeSelf)
            {
                text += "+tikki";
            }
            if (transform.Find("tomato").gameObject.activeSelf)
            {
                text += "+tomato";
            }
            if (transform.Find("lattuce").gameObject.activeSelf)
            {
                text += "+lattuce";
            }
            name = text;
            if (GamePlayHandling.isOfflineMode)
            {
                // Offline the level comes from PlayerPrefs; a missing or 0 level gives index −1
                // into the array.
                if (name == "burger")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerUpdate[PlayerPrefs.GetInt("burgerUpdateNo_first") - 1];
                }
                else if (name == "burger+tikki")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerTikkiUpdate[PlayerPrefs.GetInt("burgerUpdateNo_first") - 1];
                }
                else if (name == "burger+tikki+lattuce")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerLattuceUpgrade[PlayerPrefs.GetInt("burgerUpdateNo_first") - 1];
                }
                else if (name == "burger+tikki+tomato")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerTomatoUpgrade[PlayerPrefs.GetInt("burgerUpdateNo_first") - 1];
                }
                else if (name == "burger+tikki+tomato+lattuce")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerTomLatUpgrade[PlayerPrefs.GetInt("burgerUpdateNo_first") - 1];
                }
            }
            else
            {
                if (name == "burger")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerUpdate[DE.burgerUpdateNo_online - 1];
                }
                else if (name == "burger+tikki")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerTikkiUpdate[DE.burgerUpdateNo_online - 1];
                }
                else if (name == "burger+tikki+lattuce")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerLattuceUpgrade[DE.burgerUpdateNo_online - 1];
                }
                else if (name == "burger+tikki+tomato")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerTomatoUpgrade[DE.burgerUpdateNo_online - 1];
                }
                else if (name == "burger+tikki+tomato+lattuce")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.burgerTomLatUpgrade[DE.burgerUpdateNo_online - 1];
                }
                // Owner sends the new name and level so other clients show the same sprite through
                // changeBurgerSasImg.
                if (!GamePlayHandling.isOfflineMode && photonView.isMine)
                {
                    photonView.RPC("changeBurgerSasImg", PhotonTargets.Others, name, DE.burgerUpdateNo_online, PhotonNetwork.player);
                }
            }
        }
        else if (name.Contains("sausage"))
        {
            string text2 = "sausage";
            if (transform.Find("sas").gameObject.activeSelf)
            {
                text2 += "+sas";
            }
            if (transform.Find("sauce").gameObject.activeSelf)
            {
                text2 += "+sauce";
            }
            name = text2;
            if (GamePlayHandling.isOfflineMode)
            {
                if (name == "sausage")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.hotdogUpdate[PlayerPrefs.GetInt("hotdogUpdateNo_first") - 1];
                }
                else if (name == "sausage+sas")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.hotDogSasUpdate[PlayerPrefs.GetInt("hotdogUpdateNo_first") - 1];
                }
                else if (name == "sausage+sas+sauce")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.hotDogSasTomUpdate[PlayerPrefs.GetInt("hotdogUpdateNo_first") - 1];
                }
            }
            else
            {
                if (name == "sausage")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.hotdogUpdate[DE.hotdogUpdateNo_online - 1];
                }
                else if (name == "sausage+sas")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.hotDogSasUpdate[DE.hotdogUpdateNo_online - 1];
                }
                else if (name == "sausage+sas+sauce")
                {
                    GetComponent<SpriteRenderer>().sprite = DE.hotDogSasTomUpdate[DE.hotdogUpdateNo_online - 1];
                }
                if (!GamePlayHandling.isOfflineMode && photonView.isMine)
                {
                    photonView.RPC("changeBurgerSasImg", PhotonTargets.Others, name, DE.hotdogUpdateNo_online, PhotonNetwork.player);
                }
            }
        }
        // Tutorial lift is applied only offline, with the same under-100 guard as OnMouseDown so
        // it is not added twice.
        if (GamePlayHandling.isOfflineMode && PlayerPrefsX.GetBool("isTuotialActive") && GetComponent<SpriteRenderer>().sortingOrder < 100)
        {
            SpriteRenderer component = GetComponent<SpriteRenderer>();
            component.sortingOrder = component.sortingOrder + 200;
        }
    }
}

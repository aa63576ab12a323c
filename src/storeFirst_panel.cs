/*
 * Runs an in-game store panel with three sliding tabs: food upgrades, machine upgrades and a coin
 * pack tab. Upgrade levels are kept in PlayerPrefs under the keys in fooditems_key and
 * machineitem_key, with 0 meaning locked, and coins are kept under "Total_Cash". food_initialValue
 * and machine_initialValue read those levels and set each row's lock, icons, pips, price and
 * finished marker, counting affordable upgrades into home.totalUpgradabale_items as they go.
 * Button handlers take the row from the number before the underscore in the row object's name,
 * charge the price shown on the button label, raise the level and redraw only that row. A purchase
 * the player cannot afford moves them to the coin tab, whose buttons start Google Play billing
 * purchases through Prime31.
 */
using UnityEngine;

public class storeFirst_panel : MonoBehaviour
{
    /// <summary>
    /// The three row containers. Child i of food_items or machine_items is driven by key i of the
    /// matching key array, and each container's parent is the page that is deactivated once it
    /// slides off screen.
    /// </summary>
    public GameObject food_items, machine_items, piggy_items;
    public Sprite upgradeImg1, upgradeImg2;
    /// <summary>
    /// Icon sprites for the pan, fryer and drink machine rows, indexed by that machine's upgrade
    /// level minus one.
    /// </summary>
    public Sprite[] burgerPanImg, sasPanImg, fryImg, drinkImg;

    /// <summary>
    /// Shows the value stored under "Total_Cash"; it is rewritten after every purchase and whenever
    /// Update sees the store flag.
    /// </summary>
    public UILabel total_coin;

    /// <summary>
    /// Tab button sprites come in off/on pairs: 0 and 1 for the food tab, 2 and 3 for machines, 4
    /// and 5 for coins. ShopObjects holds the three tab buttons in that same order.
    /// </summary>
    public Sprite[] ShopSprites;
    public GameObject[] ShopObjects;
    /// <summary>
    /// Prefab spawned for the "Not enough Coins" popup, parented under Panel_Dialog.
    /// </summary>
    public GameObject TextFlyZone;
    public GameObject Panel_Dialog;
    public UILabel[] PiggyLabels;

    /// <summary>
    /// Index i is both the PlayerPrefs level key and child i of food_items. The row object's name
    /// starts with i + 1 and an underscore, which the button handlers parse back.
    /// </summary>
    private string[] fooditems_key = { "burgerUpdateNo_first", "tikkiUpdateNo_first", "tomatoUpdateNo_first", "lattuceUpdateNo_first", "hotdogUpdateNo_first", "sausageUpdateNo_first", "ketchupUpdateNo_first", "fryUpdateNo_first", "drinkUpdateNo_first", "cupcake1UpdateNo_first", "cupcake2UpdateNo_first" };

    /// <summary>
    /// Row i pairs with fooditems_key[i]. Column 0 is the unlock price, and column level-1 is the
    /// price shown once unlocked. For example, the tomato row (index 2) shows 1200 when locked,
    /// 1200 at level 1 and 2200 at level 2.
    /// </summary>
    private int[,] fooditems_price = {
		{ 1000, 3000},
        { 1000, 3000},
        { 1200, 2200},
        { 1500, 3000},
        { 1000, 3000},
        { 1000, 3000},
        { 2200, 5000},
        { 1200, 2000},
        { 1200, 2000},
        { 1200, 2500},
        { 2000, 3000}
	};

    /// <summary>
    /// Mixes count keys and upgrade keys. Indices 6 and 7 are the fryer count and fryer upgrade,
    /// and 8 and 9 are the drink machine upgrade and count; machineitems_btn links each pair on the
    /// first purchase.
    /// </summary>
    private string[] machineitem_key = { "BurgerPlaceCount_first", "SausagePlaceCount_first", "TikkiPanCount_first", "TikkiPanUpgradeNo_first", "SauPanCount_first", "sasPanUpgradeNo_first", "FryCount_first", "fryMachineUpgradeNo_first", "drinkMachineUpgradeNo_first", "DrinkMachineCount_first" };

    /// <summary>
    /// Same layout as fooditems_price, keyed by machineitem_key.
    /// </summary>
    private int[,] machineitems_price = {
		{ 1000, 2000},
        { 1100, 2000},
        { 1200, 2000},
        { 1300, 3000},
        { 1500, 3000},
        { 2200, 5000},
        { 1200, 2000},
        { 1200, 2000},
        { 1200, 2500},
        { 2000, 3000}
	};

    private void OnEnable()
    {
        // The counter is reset before both full rebuilds because the rebuilds only ever add to it.
        // Without the reset, counts from earlier openings would pile up.
        home.totalUpgradabale_items = 0;
        food_initialValue(0, food_items.transform.childCount);
        machine_initialValue(0, machine_items.transform.childCount);

        // CommonFoodFunction activates machine_items again straight after this line and slides it
        // out to x 900.
        machine_items.SetActive(false);
        food_items.SetActive(true);

        CommonFoodFunction();

        total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
    }

    /// <summary>
    /// Redraws food rows from initialValue up to but not including finalValue, so (k, k + 1)
    /// redraws a single row. It adds affordable rows to home.totalUpgradabale_items but never
    /// resets that counter.
    /// </summary>
    void food_initialValue(int initialValue, int finalValue)
    {
        for (int i = initialValue; i < finalValue; i++)
        {
            GameObject gg = food_items.transform.GetChild(i).gameObject;

            // Level 0 means locked. Pips, button and description are hidden first, and then
            // exactly one purchase control is shown.
            if (PlayerPrefs.GetInt(fooditems_key[i]) == 0)
            {
                gg.transform.Find("lock").gameObject.SetActive(true);

                gg.transform.Find("button").gameObject.SetActive(false);

                gg.transform.Find("upgraded").gameObject.SetActive(false);
							
				gg.transform.Find("upgrade1").gameObject.SetActive(false);
                gg.transform.Find("upgrade2").gameObject.SetActive(false);
                gg.transform.Find("upgrade3").gameObject.SetActive(false);

                gg.transform.Find("description").gameObject.SetActive(false);

                // Rows that have a buyBtn child are bought through the buyFoodItem wrappers. Other
                // locked rows reuse the upgrade button and its description, showing the unlock
                // price.
                if (gg.transform.Find("buyBtn") != null)
                {
                    gg.transform.Find("buyBtn").gameObject.SetActive(true);
                    gg.transform.Find("buyBtn/amount").GetComponent<UILabel>().text = fooditems_price[i, 0].ToString();
                }
                else
                {
                    gg.transform.Find("button").gameObject.SetActive(true);
                    gg.transform.Find("description").gameObject.SetActive(true);
                    gg.transform.Find("button/amount").GetComponent<UILabel>().text = fooditems_price[i, 0].ToString();
                }
            }
            else
            {
                gg.transform.Find("lock").gameObject.SetActive(false);

                gg.transform.Find("button").gameObject.SetActive(true);
                gg.transform.Find("button/amount").GetComponent<UILabel>().text = fooditems_price[i, 0].ToString();

                gg.transform.Find("upgraded").gameObject.SetActive(false);
                gg.transform.Find("upgrade1").gameObject.SetActive(true);
                gg.transform.Find("upgrade2").gameObject.SetActive(true);
                gg.transform.Find("upgrade3").gameObject.SetActive(true);

                gg.transform.Find("description").gameObject.SetActive(true);


                // The separate buy button is hidden once the level is above 0.
                if (gg.transform.Find("buyBtn") != null)
                {
                    gg.transform.Find("buyBtn").gameObject.SetActive(false);
                }

                // Walks levels 1 up to the current level. Only the icon for the current level
                // stays visible, and each level reached gets the filled pip sprite.
                for (int j = 1; j <= PlayerPrefs.GetInt(fooditems_key[i]); j++)
                {
                    if (j == PlayerPrefs.GetInt(fooditems_key[i]))
                    {
                        gg.transform.Find("icon" + j.ToString()).gameObject.SetActive(true);
                    }
                    else
                    {
                        gg.transform.Find("icon" + j.ToString()).gameObject.SetActive(false);
                    }

                    if (j <= PlayerPrefs.GetInt(fooditems_key[i]))
                    {
                        gg.transform.Find("upgrade" + j.ToString()).GetComponent<UI2DSprite>().sprite2D = upgradeImg2;
                    }

                    // Level 3 is the cap, where the price button gives way to the upgraded marker.
                    // Below the cap the button shows column level-1; at level 2, for example, it
                    // shows fooditems_price[i, 1].
                    if (PlayerPrefs.GetInt(fooditems_key[i]) >= 3)
                    {
                        gg.transform.Find("button").gameObject.SetActive(false);

                        gg.transform.Find("upgraded").gameObject.SetActive(true);
                    }
                    else
                    {                        
						gg.transform.Find("button/amount").GetComponent<UILabel>().text = fooditems_price[i, PlayerPrefs.GetInt(fooditems_key[i]) - 1].ToString();
						
						// The j check counts a row only once, on the last pass of the loop, and
						// only when the price shown can be paid from current cash.
						if (j == PlayerPrefs.GetInt(fooditems_key[i]) && fooditems_price[i, PlayerPrefs.GetInt(fooditems_key[i]) - 1] <= PlayerPrefs.GetInt("Total_Cash"))
						{							
							home.totalUpgradabale_items++;
						}
						
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same redraw as food_initialValue for machine rows, with two differences. Child index 9 has
    /// no upgrade3 pip and is finished at level 2. The current icon of the pan, fryer and coffee
    /// machine rows also takes its sprite from the matching upgrade key.
    /// </summary>
    void machine_initialValue(int initialValue, int finalValue)
    {
        for (int i = initialValue; i < finalValue; i++)
        {
            GameObject gg = machine_items.transform.GetChild(i).gameObject;

            if (PlayerPrefs.GetInt(machineitem_key[i]) == 0)
            {
                gg.transform.Find("lock").gameObject.SetActive(true);

                gg.transform.Find("upgraded").gameObject.SetActive(false);
							
				gg.transform.Find("upgrade1").gameObject.SetActive(false);
                gg.transform.Find("upgrade2").gameObject.SetActive(false);

				// Only rows below index 9 have an upgrade3 pip to hide.
				if(i<9)
				{
                gg.transform.Find("upgrade3").gameObject.SetActive(false);
				}
					
					// Locked machine rows always unlock through the normal button at the column-0
					// price; there is no separate buy button here.
					gg.transform.Find("button").gameObject.SetActive(true);
                    gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i, 0].ToString();
					
            }
            else
            {
                gg.transform.Find("lock").gameObject.SetActive(false);

                gg.transform.Find("button").gameObject.SetActive(true);
                gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i, 0].ToString();

                gg.transform.Find("upgraded").gameObject.SetActive(false);
                gg.transform.Find("upgrade1").gameObject.SetActive(true);
                gg.transform.Find("upgrade2").gameObject.SetActive(true);

				if(i<9)
				{
                gg.transform.Find("upgrade3").gameObject.SetActive(true);
				}
						
                gg.transform.Find("description").gameObject.SetActive(true);

                for (int j = 1; j <= PlayerPrefs.GetInt(machineitem_key[i]); j++)
                {
                    if (j == PlayerPrefs.GetInt(machineitem_key[i]))
                    {
                        gg.transform.Find("icon" + j.ToString()).gameObject.SetActive(true);

						// Count rows show the look of their machine's upgrade. For example,
						// TikkiPanUpgradeNo_first at 2 picks burgerPanImg[1]. An upgrade level of
						// 0 leaves the icon's current sprite unchanged.
						if(gg.name=="3_burgerPanCount")
						{
							if(PlayerPrefs.GetInt("TikkiPanUpgradeNo_first")!=0)
							{
								gg.transform.Find("icon" + j.ToString()).gameObject.GetComponent<UI2DSprite>().sprite2D = burgerPanImg[PlayerPrefs.GetInt("TikkiPanUpgradeNo_first") - 1];
							}
						}
						else if(gg.name=="5_hotdogPanCount")
						{
							if(PlayerPrefs.GetInt("sasPanUpgradeNo_first")!=0)
							{
								gg.transform.Find("icon" + j.ToString()).gameObject.GetComponent<UI2DSprite>().sprite2D = sasPanImg[PlayerPrefs.GetInt("sasPanUpgradeNo_first") - 1];
							}
						}
						else if(gg.name=="7_fryerCount")
						{
							if(PlayerPrefs.GetInt("fryMachineUpgradeNo_first")!=0)
							{
								gg.transform.Find("icon" + j.ToString()).gameObject.GetComponent<UI2DSprite>().sprite2D = fryImg[PlayerPrefs.GetInt("fryMachineUpgradeNo_first") - 1];
							}
						}
						else if(gg.name=="10_coffeeMachineCount")
						{
							if(PlayerPrefs.GetInt("drinkMachineUpgradeNo_first")!=0)
							{
								gg.transform.Find("icon" + j.ToString()).gameObject.GetComponent<UI2DSprite>().sprite2D = drinkImg[PlayerPrefs.GetInt("drinkMachineUpgradeNo_first") - 1];
							}
						}
                    }
                    else
                    {
                        gg.transform.Find("icon" + j.ToString()).gameObject.SetActive(false);
                    }

                    if (j <= PlayerPrefs.GetInt(machineitem_key[i]))
                    {
                        gg.transform.Find("upgrade" + j.ToString()).GetComponent<UI2DSprite>().sprite2D = upgradeImg2;
                    }

					// Rows below index 9 cap at level 3, in the same way as food rows.
					if(i<9)
					{
                    if (PlayerPrefs.GetInt(machineitem_key[i]) >= 3)
                    {
                        gg.transform.Find("button").gameObject.SetActive(false);

                        gg.transform.Find("upgraded").gameObject.SetActive(true);
                    }
                    else
                    {
                        gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i, PlayerPrefs.GetInt(machineitem_key[i]) - 1].ToString();

						if (j == PlayerPrefs.GetInt(machineitem_key[i]) && machineitems_price[i, PlayerPrefs.GetInt(machineitem_key[i]) - 1] <= PlayerPrefs.GetInt("Total_Cash"))
						{							
							home.totalUpgradabale_items++;
						}
						
                    }
					}
					else if(i == 9)
					{
                    if (PlayerPrefs.GetInt(machineitem_key[i]) >= 2)
                    {
                        gg.transform.Find("button").gameObject.SetActive(false);

                        gg.transform.Find("upgraded").gameObject.SetActive(true);
                    }
                    else
                    {
                        gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i, PlayerPrefs.GetInt(machineitem_key[i]) - 1].ToString();

						if (machineitems_price[i, PlayerPrefs.GetInt(machineitem_key[i]) - 1] <= PlayerPrefs.GetInt("Total_Cash"))
						{							
							home.totalUpgradabale_items++;
						}
						
                    }
					}
						
                }
            }
        }
    }

    /// <summary>
    /// Handles an upgrade button on a food row. The number before the first underscore in the row's
    /// name gives the row, so "3_..." means row 3 and key index 2. The name must contain an
    /// underscore and start with an integer, or the parsing throws.
    /// </summary>
    void fooditems_btn(GameObject gg)
    {
        string toClick = gg.transform.parent.name;
        int underscorePos = toClick.IndexOf('_');
        toClick = toClick.Substring(0, underscorePos);
        int clicked_row = int.Parse(toClick);

        // The price is read back from the amount label that food_initialValue last wrote, so that
        // label must hold a plain integer.
        int btnPrice = int.Parse(gg.transform.Find("amount").GetComponent<UILabel>().text);

        if (btnPrice <= PlayerPrefs.GetInt("Total_Cash"))
        {
            SoundManager.Static.FoodUpgradeSoundPlay();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - btnPrice);
            total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();

            // The level is raised only up to 3, and afterwards only this row is redrawn.
            if (PlayerPrefs.GetInt(fooditems_key[clicked_row - 1]) < 3)
            {
                PlayerPrefs.SetInt(fooditems_key[clicked_row - 1], PlayerPrefs.GetInt(fooditems_key[clicked_row - 1]) + 1);
            }

            food_initialValue(clicked_row - 1, clicked_row);
        }
        else
        {
            // When the player is short of coins, a popup copy is spawned and reparented, and its
            // scale is reset to one. The store then switches to the coin tab.
            var effe = (GameObject)Instantiate(TextFlyZone, new Vector3(0, -1250f, 0), Quaternion.identity);
			effe.transform.parent=Panel_Dialog.transform;
			effe.transform.localScale=Vector3.one;

            effe.GetComponent<PopupAchievement>().ShowPopup("Not enough Coins", 0.5f, 0.5f);

            SoundManager.Static.PromptPopUpSoundPlay();
            StoreCommon();
        }
        // The click animation plays whether or not the purchase succeeded.
        gg.GetComponent<Animation>().Play("btnClick");
    }

    /// <summary>
    /// Same flow as fooditems_btn for machine rows, with one addition: buying the first fryer or
    /// drink machine also links the matching upgrade key.
    /// </summary>
    void machineitems_btn(GameObject gg)
    {
        string toClick = gg.transform.parent.name;
        int underscorePos = toClick.IndexOf('_');
        toClick = toClick.Substring(0, underscorePos);
        int clicked_row = int.Parse(toClick);

        int btnPrice = int.Parse(gg.transform.Find("amount").GetComponent<UILabel>().text);

        if (btnPrice <= PlayerPrefs.GetInt("Total_Cash"))
        {
            SoundManager.Static.FoodUpgradeSoundPlay();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - btnPrice);
            total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();

            if (PlayerPrefs.GetInt(machineitem_key[clicked_row - 1]) < 3)
            {
                PlayerPrefs.SetInt(machineitem_key[clicked_row - 1], PlayerPrefs.GetInt(machineitem_key[clicked_row - 1]) + 1);
            }

            // The first fryer purchase (row 7, level now 1) also sets the fry machine upgrade
            // (index 7) to 1, and both rows are redrawn.
            if (clicked_row == 7 && PlayerPrefs.GetInt(machineitem_key[clicked_row - 1]) == 1)
            {
                // clicked_row is one-based here, so machineitem_key[7] is the fryer upgrade key
                // that follows the fryer count at index 6.
                PlayerPrefs.SetInt(machineitem_key[clicked_row], 1);

                machine_initialValue(clicked_row - 1, clicked_row + 1);
            }
            else if (clicked_row == 10 && PlayerPrefs.GetInt(machineitem_key[clicked_row - 1]) == 1)
            {
                PlayerPrefs.SetInt(machineitem_key[clicked_row - 2], 1);

                machine_initialValue(clicked_row - 2, clicked_row);
            }
            else
            {
                machine_initialValue(clicked_row - 1, clicked_row);
            }
        }
        else
        {
            var effe = (GameObject)Instantiate(TextFlyZone, new Vector3(0, -1250f, 0), Quaternion.identity);
			effe.transform.parent=Panel_Dialog.transform;
			effe.transform.localScale=Vector3.one;
			
            effe.GetComponent<PopupAchievement>().ShowPopup("Not enough Coins", 0.5f, 0.5f);

            SoundManager.Static.PromptPopUpSoundPlay();
            StoreCommon();
        }
        gg.GetComponent<Animation>().Play("btnClick");
    }
	
	/// <summary>
	/// Maps coin tab rows 1 to 6 to StoreManagerScript.ItemsData[0] through [5] and starts a Google
	/// Play billing purchase with a fixed payload string. Any other row number does nothing, and no
	/// coins are added in this method.
	/// </summary>
	void piggyitems_btn (GameObject gg)
	{		
		string toClick = gg.transform.parent.name;
        int underscorePos = toClick.IndexOf('_');
        toClick = toClick.Substring(0, underscorePos);
        int clicked_row = int.Parse(toClick);
        
        if (clicked_row == 1)
        {
            Prime31.GoogleIAB.purchaseProduct(StoreManagerScript.ItemsData[0], "payload that gets stored and returned");
        }
        else if (clicked_row == 2)
        {
            Prime31.GoogleIAB.purchaseProduct(StoreManagerScript.ItemsData[1], "payload that gets stored and returned");
        }
        else if (clicked_row == 3)
        {
            Prime31.GoogleIAB.purchaseProduct(StoreManagerScript.ItemsData[2], "payload that gets stored and returned");
        }
        else if (clicked_row == 4)
        {
            Prime31.GoogleIAB.purchaseProduct(StoreManagerScript.ItemsData[3], "payload that gets stored and returned");
        }
        else if (clicked_row == 5)
        {
            Prime31.GoogleIAB.purchaseProduct(StoreManagerScript.ItemsData[4], "payload that gets stored and returned");
        }
        else if (clicked_row == 6)
        {
            Prime31.GoogleIAB.purchaseProduct(StoreManagerScript.ItemsData[5], "payload that gets stored and returned");
        }
	}

    /// <summary>
    /// Each wrapper passes the PlayerPrefs flag that buyFoodItem sets to 1 once the item has been
    /// bought.
    /// </summary>
    void buyTomato(GameObject gg)
    {
        buyFoodItem(gg, "isTomatoBought");
    }

    void buylattuce(GameObject gg)
    {
        buyFoodItem(gg, "isLattuceBought");
    }

    void buyKetchup(GameObject gg)
    {
        buyFoodItem(gg, "isSauceBought");
    }

    void buyCupcake1(GameObject gg)
    {
        buyFoodItem(gg, "isCupcake1Bought");
    }

    void buyCupcake2(GameObject gg)
    {
        buyFoodItem(gg, "isCupcake2Bought");
    }

    /// <summary>
    /// Works like fooditems_btn, except that it also stores requiredKey as 1. The row name is
    /// parsed only after the price check succeeds. When the player is short of coins, it switches
    /// to the coin tab with no popup or click animation, although StoreCommon still plays the
    /// button sound.
    /// </summary>
    void buyFoodItem(GameObject gg, string requiredKey)
    {
        int btnPrice = int.Parse(gg.transform.Find("amount").GetComponent<UILabel>().text);
		
        if (btnPrice <= PlayerPrefs.GetInt("Total_Cash"))
        {
            SoundManager.Static.FoodUpgradeSoundPlay();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - btnPrice);
            total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();

            string toClick = gg.transform.parent.name;
            int underscorePos = toClick.IndexOf('_');
            toClick = toClick.Substring(0, underscorePos);
            int clicked_row = int.Parse(toClick);

            if (PlayerPrefs.GetInt(fooditems_key[clicked_row - 1]) < 3)
            {
                PlayerPrefs.SetInt(fooditems_key[clicked_row - 1], PlayerPrefs.GetInt(fooditems_key[clicked_row - 1]) + 1);
            }

            PlayerPrefs.SetInt(requiredKey, 1);

            food_initialValue(clicked_row - 1, clicked_row);
        }
        else
        {
           StoreCommon();
        }
    }

    /// <summary>
    /// Shows the food tab. All three pages are activated first so they can slide. Food then moves
    /// to x 0 and the machine and coin pages to 900 and 1800. Each off-screen page's parent is
    /// deactivated when its 0.15 s slide ends, and estimated time keeps the slide independent of
    /// Time.timeScale.
    /// </summary>
    void CommonFoodFunction()
    {
        food_items.transform.parent.gameObject.SetActive(true);
        food_items.SetActive(true);
        machine_items.transform.parent.gameObject.SetActive(true);
        machine_items.SetActive(true);
        piggy_items.transform.parent.gameObject.SetActive(true);
        piggy_items.SetActive(true);

        // The food tab gets its on sprite (1), and the other two tabs get their off sprites (2 and
        // 4).
        ShopObjects[0].GetComponent<UI2DSprite>().sprite2D = ShopSprites[1];
        ShopObjects[1].GetComponent<UI2DSprite>().sprite2D = ShopSprites[2];
        ShopObjects[2].GetComponent<UI2DSprite>().sprite2D = ShopSprites[4];

        LeanTween.moveLocalX(food_items.gameObject, 0f, 0.15f).setOnComplete(delegate ()
        {
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.moveLocalX(machine_items.gameObject, 900f, 0.15f).setOnComplete(delegate ()
        {
            machine_items.transform.parent.gameObject.SetActive(false);
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.moveLocalX(piggy_items.gameObject, 1800f, 0.15f).setOnComplete(delegate ()
        {
            piggy_items.transform.parent.gameObject.SetActive(false);
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
    }

    /// <summary>
    /// Tab button handler; it adds the click sound and the Pressed trigger on the tab button.
    /// </summary>
    void food_btn_fn(GameObject gg)
    {
        CommonFoodFunction();

        SoundManager.Static.ButtonSoundPlay();
        gg.GetComponent<Animator>().SetTrigger("Pressed");
    }

    /// <summary>
    /// Shows the machine tab. Pages move to -900, 0 and 900, and sprites 0, 3 and 4 mark the middle
    /// tab as selected.
    /// </summary>
    void machine_btn_fn(GameObject gg)
    {
        food_items.transform.parent.gameObject.SetActive(true);
        food_items.SetActive(true);
        machine_items.transform.parent.gameObject.SetActive(true);
        machine_items.SetActive(true);
        piggy_items.transform.parent.gameObject.SetActive(true);
        piggy_items.SetActive(true);

        ShopObjects[0].GetComponent<UI2DSprite>().sprite2D = ShopSprites[0];
        ShopObjects[1].GetComponent<UI2DSprite>().sprite2D = ShopSprites[3];
        ShopObjects[2].GetComponent<UI2DSprite>().sprite2D = ShopSprites[4];

        LeanTween.moveLocalX(food_items.gameObject, -900f, 0.15f).setOnComplete(delegate ()
        {
            food_items.transform.parent.gameObject.SetActive(false);
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.moveLocalX(machine_items.gameObject, 0f, 0.15f).setOnComplete(delegate ()
        {
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.moveLocalX(piggy_items.gameObject, 900f, 0.15f).setOnComplete(delegate ()
        {
            piggy_items.transform.parent.gameObject.SetActive(false);
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);

        SoundManager.Static.ButtonSoundPlay();
        gg.GetComponent<Animator>().SetTrigger("Pressed");
    }

    /// <summary>
    /// Shows the coin tab. Pages move to -1800, -900 and 0, with sprites 0, 2 and 5. It also serves
    /// as the landing tab after any purchase the player cannot afford, and it plays the button
    /// sound itself.
    /// </summary>
    void StoreCommon()
    {
        food_items.transform.parent.gameObject.SetActive(true);
        food_items.SetActive(true);
        machine_items.transform.parent.gameObject.SetActive(true);
        machine_items.SetActive(true);
        piggy_items.transform.parent.gameObject.SetActive(true);
        piggy_items.SetActive(true);

        ShopObjects[0].GetComponent<UI2DSprite>().sprite2D = ShopSprites[0];
        ShopObjects[1].GetComponent<UI2DSprite>().sprite2D = ShopSprites[2];
        ShopObjects[2].GetComponent<UI2DSprite>().sprite2D = ShopSprites[5];

        LeanTween.moveLocalX(food_items.gameObject, -1800f, 0.15f).setOnComplete(delegate ()
        {
            food_items.transform.parent.gameObject.SetActive(false);
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.moveLocalX(machine_items.gameObject, -900f, 0.15f).setOnComplete(delegate ()
        {
            machine_items.transform.parent.gameObject.SetActive(false);
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
        LeanTween.moveLocalX(piggy_items.gameObject, 0f, 0.15f).setOnComplete(delegate ()
        {
        }).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);

        SoundManager.Static.ButtonSoundPlay();
    }

    void piggy_btn_fn(GameObject gg)
    {
        StoreCommon();
		
		gg.GetComponent<Animator>().SetTrigger("Pressed");
		
        // Labels 0 to 5 are filled from the store price strings only when that array holds more
        // than six entries. Null labels are skipped.
        if (StoreManagerScript.GooglePrice.Length > 6)
        {
            if (PiggyLabels[0] != null)
            {
                PiggyLabels[0].text = StoreManagerScript.GooglePrice[0];
            }
            if (PiggyLabels[1] != null)
            {
                PiggyLabels[1].text = StoreManagerScript.GooglePrice[1];
            }
            if (PiggyLabels[2] != null)
            {
                PiggyLabels[2].text = StoreManagerScript.GooglePrice[2];
            }
            if (PiggyLabels[3] != null)
            {
                PiggyLabels[3].text = StoreManagerScript.GooglePrice[3];
            }
            if (PiggyLabels[4] != null)
            {
                PiggyLabels[4].text = StoreManagerScript.GooglePrice[4];
            }
            if (PiggyLabels[5] != null)
            {
                PiggyLabels[5].text = StoreManagerScript.GooglePrice[5];
            }
        }
    }

    /// <summary>
    /// Repeats the OnEnable reset, so the closed panel is back on the food tab and
    /// home.totalUpgradabale_items matches the current levels and cash.
    /// </summary>
    private void OnDisable()
    {
        home.totalUpgradabale_items = 0;
        food_initialValue(0, food_items.transform.childCount);
        machine_initialValue(0, machine_items.transform.childCount);

        machine_items.SetActive(false);
        food_items.SetActive(true);

        CommonFoodFunction();

        total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
    }
	
		/// <summary>
		/// Polls the shared flag each frame and clears it before refreshing, so each time the flag
		/// is raised the coin label is refreshed once.
		/// </summary>
		private void Update()
		{
			if(StoreManagerScript.isOnceUpdateValue)
			{
				StoreManagerScript.isOnceUpdateValue=false;

				total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
			}
		}
}

/*
 * Sets up one restaurant level and prices the items served, using the saved upgrade levels. In
 * offline mode, Awake zeroes the per-level state and redraws order icons and kitchen equipment
 * from PlayerPrefs upgrade keys. It then loads the selected level's fixed table of item and
 * customer counts. Those counts are expanded into two shuffled lists: item codes 0–9 and
 * per-customer order sizes 1–3. In online mode Awake skips that setup, and the icon and price
 * methods read the public *_online fields instead of PlayerPrefs. Prices come from itemPricetoPay,
 * which sums per-ingredient values looked up by upgrade level 1–3, while static fields expose the
 * level's time, customers, target, earnings and tips as shared state.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Per-level item counters are instance fields, and the level summary lives in statics. The many
/// Sprite arrays are indexed by upgrade level minus one, so each array needs at least as many
/// elements as the highest upgrade value it is asked for. Scene objects are reached by fixed
/// indexes, so the Inspector arrays must be at least that long.
/// </summary>
public class DataEntry : MonoBehaviour {
	/// <summary>
	/// Plain burgers the level will request; addItemsInList turns each one into item code 0 in
	/// customerItemsList. levelDataEntry sets it per level, and Awake zeroes it.
	/// </summary>
	int burger_count=0;
	/// <summary>
	/// Tomato burgers, expanded as item code 2. The code order differs from the field order here:
	/// lettuce burgers get 1 and tomato burgers get 2, matching the allOrders icons that
	/// checkForItemImg assigns.
	/// </summary>
	int burgerTom_count=0;
	/// <summary>
	/// Lettuce burgers, expanded as item code 1, the allOrders slot that receives
	/// burgerLattuceUpgrade sprites.
	/// </summary>
	int burgerLat_count=0;
	/// <summary>
	/// Burgers with both tomato and lettuce, expanded as item code 3. In the level table they are
	/// nonzero only from level 30 onward.
	/// </summary>
	int burgerTomLat_count=0;

	/// <summary>
	/// Plain sausage items, expanded as item code 6, the allOrders slot given hotDogSasUpdate
	/// sprites.
	/// </summary>
	int sas_count=0;
	/// <summary>
	/// Second sausage variant, expanded as item code 7. The level table makes it nonzero from level
	/// 22, the same level where topping slot 2 is switched on.
	/// </summary>
	int sasTom_count=0;

	/// <summary>
	/// Fries, expanded as item code 5. Note that drinks come before fries in code order (drink 4,
	/// fry 5), even though fries are declared first here.
	/// </summary>
	int fry_count=0;
	/// <summary>
	/// Drinks, expanded as item code 4, the allOrders slot given drinkUpgradeForOrder sprites.
	/// </summary>
	int drink_count=0;

	/// <summary>
	/// First cupcake kind, expanded as item code 8. The level table uses it from level 10.
	/// </summary>
	int cupcake1_count=0;
	/// <summary>
	/// Second cupcake kind, expanded as item code 9. The level table uses it from level 25.
	/// </summary>
	int cupcake2_count=0;


	/// <summary>
	/// Shuffled queue of item codes 0–9. Each code is also an index into allOrders, whose sprites
	/// checkForItemImg sets to match. After one levelDataEntry call, its length equals the sum of
	/// the ten item counts, e.g. 7 for level 1. addItemsInList appends to it rather than replacing
	/// it.
	/// </summary>
	public List<int> customerItemsList=new List<int>();
	/// <summary>
	/// Shuffled list with one entry per customer holding that customer's order size: 1, 2 or 3,
	/// repeated custOrder1, custOrder2 and custOrder3 times respectively. addCustOrderNo appends to
	/// it.
	/// </summary>
	public List<int> customerOrderNoList=new List<int>();
	/// <summary>
	/// Number of customers ordering one, two and three items. In the level blocks checked,
	/// custOrder1 + custOrder2 + custOrder3 equals levelTotal_customer, and custOrder1 +
	/// 2·custOrder2 + 3·custOrder3 equals total_order, so the order sizes consume exactly the item
	/// codes generated.
	/// </summary>
	int custOrder1;
	int custOrder2;
	int custOrder3;

	/// <summary>
	/// Total items across all customers in the level. In the blocks checked it equals the sum of
	/// the ten item counts, e.g. level 1: 3 burgers + 4 sausages = 7.
	/// </summary>
	int total_order=0;

	

	/// <summary>
	/// Level duration from the table. It is static, so any script can read it without a reference.
	/// Statics outlive this component across scene loads, which is why Awake zeroes every static
	/// before a level loads.
	/// </summary>
	public static int level_time=0;
	/// <summary>
	/// Customers to serve in the level; levelDataEntry sets it from the table.
	/// </summary>
	public static int levelTotal_customer=0;
	/// <summary>
	/// Earning goal for the level. In offline mode, Awake replaces the table value with 20 when the
	/// tutorial flag is set.
	/// </summary>
	public static int leveltarget=0;
	/// <summary>
	/// Earnings so far. Awake starts it at 0, and levelDataEntry leaves it untouched.
	/// </summary>
	public static int levelcurrent_earning=0;
	/// <summary>
	/// Count of customers served so far, zeroed in Awake.
	/// </summary>
	public static  int serverdCustomer=0;
	/// <summary>
	/// Tip total, zeroed both in Awake and at the start of levelDataEntry.
	/// </summary>
	public static int leveltip=0;

	/// <summary>
	/// Per-level availability flags, one per slot in the order given by the trailing comment.
	/// levelDataEntry replaces the whole array for each matched level, so this initializer only
	/// holds if no level is loaded.
	/// </summary>
	public int[] levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
	/// <summary>
	/// Topping flags in the same slot order as topping[0..2] in checkItemsInitial, which holds the
	/// tomato, lattuce and ketchup sprites. The table switches slot 0 on at level 3 (tomato
	/// burgers), slot 2 at level 22 (second sausage variant) and slot 1 at level 30 (lettuce
	/// burgers).
	/// </summary>
	public int[] levelItems_topping=new int[3];
		
	/// <summary>
	/// Order icons indexed by item code 0–9. Both icon methods write indexes 0 through 9, so the
	/// array needs at least ten elements.
	/// </summary>
	public GameObject[] allOrders;
	/// <summary>
	/// The upgrade sprite arrays below are read at index upgrade level minus one, so level 1 uses
	/// element 0. A stored level above the array length throws IndexOutOfRangeException.
	/// </summary>
	public Sprite[] fryUpgrade;
	public Sprite[] drinkUpgrade;
	public Sprite[] drinkUpgradeForOrder;
	public Sprite[] burgerUpdate;
	public Sprite[] burgerTikkiUpdate;
	public Sprite[] burgerTomatoUpgrade;
	public Sprite[] burgerLattuceUpgrade;
	public Sprite[] burgerTomLatUpgrade;
	public Sprite[] hotdogUpdate;
	public Sprite[] hotDogSasUpdate;
	public Sprite[] hotDogSasTomUpdate;
	public Sprite[] cupcake1_img;
	public Sprite[] cupcake2_img;


	/// <summary>
	/// Sprites for kitchen equipment and ingredient stations, chosen in checkItemsInitial with the
	/// same level-minus-one indexing as the order icons.
	/// </summary>
	public Sprite[] tikkiPanUpgrade;
	public Sprite[] sasPanUpgrade;
	public Sprite[] fryMachineUpgrade;
	public Sprite[] dinkMachineUpgrade;
	public Sprite[] cupcake1Table_img;
	public Sprite[] cupcake2Table_img;
	public Sprite[] tomatoUpgrade;
	public Sprite[] lattuceUpgrade;
	public Sprite[] ketchUpUpgrade;
	public Sprite[] tikkiRawUpgrade;
	public Sprite[] sasRawUpgrade;
	public Sprite[] burgerBunTable_img;
	public Sprite[] hotdogTable_img;

	/// <summary>
	/// Scene objects whose sprites and visibility checkItemsInitial sets. fryMachine is used only
	/// at index 0, drinkMachine and cupcake at 0–1, and topping at 0–2, so those arrays need at
	/// least that many elements.
	/// </summary>
	public GameObject[] tikkkiPan;
	public GameObject[] sasPan;
	public GameObject[] fryMachine;
	public GameObject[] drinkMachine;
	public GameObject[] cupcake;
	public GameObject[] topping;
	/// <summary>
	/// Lock overlays for serving places. checkItemsInitial hides the first BurgerPlaceCount_first
	/// entries of bugerLock and the first SausagePlaceCount_first entries of hotdogLock.
	/// </summary>
	public GameObject[] bugerLock;
	public GameObject[] hotdogLock;


	/// <summary>
	/// Raw ingredient stations re-skinned from tikkiUpdateNo_first and sausageUpdateNo_first.
	/// </summary>
	public GameObject tikkiRaw;
	public GameObject sasRaw;

	/// <summary>
	/// Bun and hotdog tables, re-skinned from the same burger and hotdog upgrade keys that drive
	/// the order icons.
	/// </summary>
	public GameObject burgerBun_table;
	public GameObject hotdog_table;

	public GameObject Dustbin;
	public Sprite dusbinClose;
	public Sprite dustbinOpen;


	/// <summary>
	/// Online counterparts of the saved upgrade values. checkForItemImg_online and
	/// itemUpgradeCheck_online read them in place of PlayerPrefs. They start at 0: for icons that
	/// means the scene sprite stays, and for prices it falls to each table's default branch, which
	/// equals the level 1 price.
	/// </summary>
	public int tikkiPanCount_online=0;
	public int tikkiPanUpgradeNo_online=0;
	public int sasPanCount_online=0;
	public int sasPanUpgradeNo_online=0;
	public int drinkMachineCount_online=0;
	public int drinkMachineUpgradeNo_online=0;
	public int fryMachineCount_online=0;
	public int fryMachineUpgradeNo_online=0;
	public int iscupcake1Bought_online=0;
	public int cupcake1UpgradeNo_online=0;
	public int iscupcake2Bought_online=0;
	public int cupcake2UpgradeNo_online=0;
	public int isTomatoBought_online=0;
	public int tomatoUpdateNo_online=0;
	public int isLattuceBought_online=0;
	public int lattuceUpdateNo_online=0;
	public int isSauceBought_online=0;
	public int ketchupUpdateNo_online=0;
	public int tikkiUpdateNo_online=0;
	public int sausageUpdateNo_online=0;
	public int burgerUpdateNo_online=0;
	public int hotdogUpdateNo_online=0;
	public int fryUpgradeNo_online=0;
	public int drinkUpgradeNo_online=0;
	public int burgerPlaceCount_online=0;
	public int hotdogPlaceCount_online=0;


	/// <summary>
	/// Guard for the level_time assignment in levelDataEntry. That method sets it true on entry, so
	/// every matched case assigns level_time and then clears the flag.
	/// </summary>
	bool istimeReset=false;


	/// <summary>
	/// Called once when the component loads. The zeroing below runs first, so counters or statics
	/// left from a previous level cannot leak into this one; the level setup that follows depends
	/// on those zeroed values.
	/// </summary>
	void Awake()
	{
		istimeReset = true;
		leveltarget = 0;
		levelcurrent_earning = 0;

		level_time = 0;
             levelTotal_customer=0;
		serverdCustomer = 0;
		burger_count=0;
		burgerTom_count=0;
		burgerLat_count=0;
		burgerTomLat_count=0;

		sas_count=0;
		sasTom_count=0;

		fry_count=0;
		drink_count=0;

		cupcake1_count=0;
		cupcake2_count=0;

		custOrder1=0;
		custOrder2=0;
		custOrder3=0;
		total_order=0;
		 leveltip=0;
	
	

				// Order matters here. The icons and equipment are redrawn from PlayerPrefs first.
				// levelDataEntry then fills the counters and lists for the level chosen on
				// levelScreen_first, and only after it sets leveltarget can the tutorial check
				// override that target with 20.
				if (GamePlayHandling.isOfflineMode) {
					checkForItemImg ();
					checkItemsInitial ();
					levelDataEntry (levelScreen_first.selectedLevel);
					if(PlayerPrefsX.GetBool("isTuotialActive"))
					{
						leveltarget = 20;
					}
				}
		// Background sound starts in both modes; only the level setup above is limited to offline
		// mode.
		SoundManager.Static.InnerBgSoundPlay();
	}



	//for online game
	public void checkForItemImg_online()
	{
		// Online mirror of checkForItemImg, reading the *_online fields instead of PlayerPrefs. A
		// value of 0 leaves an icon's scene sprite, and value N selects element N-1. All four
		// burger icons share burgerUpdateNo_online, e.g. 2 picks element 1 of burgerTikkiUpdate,
		// burgerLattuceUpgrade, burgerTomatoUpgrade and burgerTomLatUpgrade.
		if (burgerUpdateNo_online != 0)
		{
			allOrders[0].GetComponent<SpriteRenderer>().sprite = burgerTikkiUpdate[burgerUpdateNo_online-1];
		}
		if (burgerUpdateNo_online != 0)
		{
			allOrders[1].GetComponent<SpriteRenderer>().sprite = burgerLattuceUpgrade[burgerUpdateNo_online-1];
		}
		if (burgerUpdateNo_online != 0)
		{
			allOrders[2].GetComponent<SpriteRenderer>().sprite = burgerTomatoUpgrade[burgerUpdateNo_online -1];
		}
		if (burgerUpdateNo_online != 0)
		{
			allOrders[3].GetComponent<SpriteRenderer>().sprite = burgerTomLatUpgrade[burgerUpdateNo_online -1];
		}
		// The drink icon uses drinkUpgradeForOrder, not drinkUpgrade, and the fry icon uses
		// fryUpgrade.
		if (drinkUpgradeNo_online != 0)
		{
			allOrders[4].GetComponent<SpriteRenderer>().sprite = drinkUpgradeForOrder[drinkUpgradeNo_online -1];
		}
		if(fryUpgradeNo_online !=0)
		{
			allOrders[5].GetComponent<SpriteRenderer>().sprite = fryUpgrade[fryUpgradeNo_online - 1];
		}
		// Both sausage icons, codes 6 and 7, share hotdogUpdateNo_online but draw from different
		// sprite arrays.
		if (hotdogUpdateNo_online != 0)
		{
			allOrders[6].GetComponent <SpriteRenderer>().sprite = hotDogSasUpdate[hotdogUpdateNo_online -1];
		}
		if (hotdogUpdateNo_online !=0)
		{
			allOrders[7].GetComponent <SpriteRenderer>().sprite = hotDogSasTomUpdate[hotdogUpdateNo_online -1];
		}
		// Each cupcake icon follows its own upgrade field, indexed level minus one like the rest.
		if (cupcake1UpgradeNo_online != 0)
		{
			allOrders[8].GetComponent<SpriteRenderer>().sprite = cupcake1_img[cupcake1UpgradeNo_online-1];
		}
		if (cupcake2UpgradeNo_online != 0)
		{
			allOrders[9].GetComponent<SpriteRenderer>().sprite = cupcake2_img[cupcake2UpgradeNo_online-1];
		}
	}




	//offline mode...
	void checkForItemImg()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save every icon keeps its
		// scene sprite. Each key is read again to compute the index rather than stored in a local.
		// Example: burgerUpdateNo_first = 3 sets icons 0–3 to element 2 of their burger arrays.
		if (PlayerPrefs.GetInt ("burgerUpdateNo_first") != 0) {
			allOrders [0].GetComponent<SpriteRenderer> ().sprite = burgerTikkiUpdate [PlayerPrefs.GetInt ("burgerUpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("burgerUpdateNo_first") != 0) {
			allOrders [1].GetComponent<SpriteRenderer> ().sprite = burgerLattuceUpgrade [PlayerPrefs.GetInt ("burgerUpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("burgerUpdateNo_first") != 0) {
			allOrders [2].GetComponent<SpriteRenderer> ().sprite = burgerTomatoUpgrade [PlayerPrefs.GetInt ("burgerUpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("burgerUpdateNo_first") != 0) {
			allOrders [3].GetComponent<SpriteRenderer> ().sprite = burgerTomLatUpgrade [PlayerPrefs.GetInt ("burgerUpdateNo_first") - 1];
		}
		// Drink and fry icons read the *UpdateNo_first keys, which are separate from the
		// drinkMachineUpgradeNo_first and fryMachineUpgradeNo_first keys that checkItemsInitial
		// uses for the machines themselves.
		if (PlayerPrefs.GetInt ("drinkUpdateNo_first") != 0) {
			allOrders [4].GetComponent<SpriteRenderer> ().sprite = drinkUpgradeForOrder [PlayerPrefs.GetInt ("drinkUpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("fryUpdateNo_first") != 0) {
			allOrders [5].GetComponent<SpriteRenderer> ().sprite = fryUpgrade [PlayerPrefs.GetInt ("fryUpdateNo_first") - 1];
		}
		// Both sausage icons, slots 6 and 7, follow hotdogUpdateNo_first.
		if (PlayerPrefs.GetInt ("hotdogUpdateNo_first") != 0) {
			allOrders [6].GetComponent<SpriteRenderer> ().sprite = hotDogSasUpdate [PlayerPrefs.GetInt ("hotdogUpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("hotdogUpdateNo_first") != 0) {
			allOrders [7].GetComponent<SpriteRenderer> ().sprite = hotDogSasTomUpdate [PlayerPrefs.GetInt ("hotdogUpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("cupcake1UpdateNo_first") != 0) {
			allOrders [8].GetComponent<SpriteRenderer> ().sprite = cupcake1_img [PlayerPrefs.GetInt ("cupcake1UpdateNo_first") - 1];
		}
		if (PlayerPrefs.GetInt ("cupcake2UpdateNo_first") != 0) {
			allOrders [9].GetComponent<SpriteRenderer> ().sprite = cupcake2_img [PlayerPrefs.GetInt ("cupcake2UpdateNo_first") - 1];
		}
	}

	//offline mode...
	void checkItemsInitial()
	{
		// Pan sprites and pan visibility apply only when the pan upgrade level is above 0; at
		// level 0 the pans keep their scene sprite and active state. Otherwise the first
		// TikkiPanCount_first pans are shown: a count of 2 with four pans activates indexes 0 and
		// 1 and hides 2 and 3.
		if (PlayerPrefs.GetInt ("TikkiPanUpgradeNo_first") > 0) {
			for (int i = 0; i < tikkkiPan.Length; i++) {
				tikkkiPan [i].GetComponent<SpriteRenderer> ().sprite = tikkiPanUpgrade [PlayerPrefs.GetInt ("TikkiPanUpgradeNo_first")-1];

				if (i <= PlayerPrefs.GetInt ("TikkiPanCount_first")-1) {
					tikkkiPan [i].SetActive (true);
				} else {
					tikkkiPan [i].SetActive (false);
				}
			}
		}
		// The same rule applies to sausage pans, with the count read from the SauPanCount_first
		// key, the same key sendUpgradeValueToOtherPlayer packs.
		if (PlayerPrefs.GetInt ("sasPanUpgradeNo_first") > 0) {
			for (int i = 0; i < sasPan.Length; i++) {
				sasPan [i].GetComponent<SpriteRenderer> ().sprite = sasPanUpgrade [PlayerPrefs.GetInt ("sasPanUpgradeNo_first")-1];
				if (i <= PlayerPrefs.GetInt ("SauPanCount_first")-1) {
					sasPan [i].SetActive (true);
				} else {
					sasPan [i].SetActive (false);
				}
			}
		}
		// Only the first fry machine's child named Fry_maker is re-skinned. Transform.Find returns
		// null when no such child exists, and the GetComponent call would then throw.
		if (PlayerPrefs.GetInt ("fryMachineUpgradeNo_first") > 0) {
			fryMachine[0].transform.Find ("Fry_maker").GetComponent<SpriteRenderer> ().sprite = fryMachineUpgrade [PlayerPrefs.GetInt ("fryMachineUpgradeNo_first")-1];
		}
		// Every drink machine gets the same upgrade sprite, whether or not it is shown below.
		if (PlayerPrefs.GetInt ("drinkMachineUpgradeNo_first") > 0) {
			for (int i = 0; i < drinkMachine.Length; i++) {
				drinkMachine[i].GetComponent<SpriteRenderer> ().sprite = dinkMachineUpgrade [PlayerPrefs.GetInt ("drinkMachineUpgradeNo_first")-1];
			}
		}
		// The cupcake tables use the cupcake1UpdateNo_first and cupcake2UpdateNo_first keys, the
		// same keys that choose the cupcake order icons.
		if (PlayerPrefs.GetInt ("cupcake1UpdateNo_first") > 0) {
			cupcake[0].GetComponent<SpriteRenderer> ().sprite =  cupcake1Table_img[PlayerPrefs.GetInt ("cupcake1UpdateNo_first")-1];
		}
		if (PlayerPrefs.GetInt ("cupcake2UpdateNo_first") > 0) {
			cupcake [1].GetComponent<SpriteRenderer> ().sprite = cupcake2Table_img[PlayerPrefs.GetInt ("cupcake2UpdateNo_first")-1];
		}
		// Topping stations 0, 1 and 2 take tomato, lattuce and ketchup sprites; levelItems_topping
		// uses the same slot order.
		if (PlayerPrefs.GetInt ("tomatoUpdateNo_first") > 0) {
			topping [0].GetComponent<SpriteRenderer> ().sprite = tomatoUpgrade[PlayerPrefs.GetInt ("tomatoUpdateNo_first")-1];
		}
		if (PlayerPrefs.GetInt ("lattuceUpdateNo_first") > 0) {
			topping [1].GetComponent<SpriteRenderer> ().sprite = lattuceUpgrade [PlayerPrefs.GetInt ("lattuceUpdateNo_first")-1];
		}
		if (PlayerPrefs.GetInt ("ketchupUpdateNo_first") > 0) {
			topping [2].GetComponent<SpriteRenderer> ().sprite = ketchUpUpgrade [PlayerPrefs.GetInt ("ketchupUpdateNo_first")-1];
		}
		if (PlayerPrefs.GetInt ("tikkiUpdateNo_first") > 0) {
			tikkiRaw.GetComponent<SpriteRenderer> ().sprite = tikkiRawUpgrade [PlayerPrefs.GetInt ("tikkiUpdateNo_first")-1];
		}
		if (PlayerPrefs.GetInt ("sausageUpdateNo_first") > 0) {
			sasRaw.GetComponent<SpriteRenderer> ().sprite = sasRawUpgrade [PlayerPrefs.GetInt ("sausageUpdateNo_first")-1];
		}
		// The bun and hotdog tables follow the burger and hotdog upgrade keys, so they change
		// together with the burger and sausage order icons.
		if (PlayerPrefs.GetInt ("burgerUpdateNo_first") > 0) {
			burgerBun_table.GetComponent<SpriteRenderer> ().sprite = burgerBunTable_img [PlayerPrefs.GetInt ("burgerUpdateNo_first")-1];
		}
		if (PlayerPrefs.GetInt ("hotdogUpdateNo_first") > 0) {
			hotdog_table.GetComponent<SpriteRenderer> ().sprite = hotdogTable_img [PlayerPrefs.GetInt ("hotdogUpdateNo_first")-1];
		}
		// Fry machine visibility depends only on FryCount_first being positive, independent of its
		// upgrade level.
		if (PlayerPrefs.GetInt ("FryCount_first") > 0) {
			fryMachine[0].gameObject.SetActive(true);
		} else {
			fryMachine[0].gameObject.SetActive(false);
		}
		// Caps the saved drink machine count at 2 and writes it back, because only two machines
		// are toggled below. A negative value matches no case and leaves both machines as they are
		// in the scene.
		if (PlayerPrefs.GetInt ("DrinkMachineCount_first") > 2) {
			PlayerPrefs.SetInt ("DrinkMachineCount_first", 2);
		}

		switch (PlayerPrefs.GetInt ("DrinkMachineCount_first")) {
		case 0:
			drinkMachine [0].gameObject.SetActive (false);
			drinkMachine [1].gameObject.SetActive (false);
			break;
		case 1:
			drinkMachine [0].gameObject.SetActive (true);
			drinkMachine [1].gameObject.SetActive (false);
			break;
		case 2:
			drinkMachine [0].gameObject.SetActive (true);
			drinkMachine [1].gameObject.SetActive (true);
			break;
		}


		// Purchase flags count as bought at 1 or more. Missing keys read as 0, which hides the
		// station.
		if (PlayerPrefs.GetInt ("isCupcake1Bought") >= 1) {
			cupcake [0].gameObject.SetActive (true);
		} else {
			cupcake [0].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("isCupcake2Bought") >= 1) {
			cupcake [1].gameObject.SetActive (true);
		} else {
			cupcake [1].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("isTomatoBought") >= 1) {
			topping [0].gameObject.SetActive (true);
		} else {
			topping [0].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("isLattuceBought") >= 1) {
			topping [1].gameObject.SetActive (true);
		} else {
			topping [1].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("isSauceBought") >= 1) {
			topping [2].gameObject.SetActive (true);
		} else {
			topping [2].gameObject.SetActive (false);
		}
		// Upgrade levels above 3 are clamped and saved. Each level from 1 to 3 then stores a
		// making time of 7, 6 or 4 under the matching *MakingTime_first key; e.g. level 2 stores
		// 6. Level 0 matches no case and leaves any stored time unchanged. The clamp runs after
		// this method has already used the level for the pan sprites.
		if (PlayerPrefs.GetInt ("TikkiPanUpgradeNo_first") > 3) {
			PlayerPrefs.SetInt ("TikkiPanUpgradeNo_first", 3);
		}
		switch (PlayerPrefs.GetInt ("TikkiPanUpgradeNo_first")) {
		case 1:
			PlayerPrefs.SetInt ("TikkiMakingTime_first", 7);
			break;
		case 2:
			PlayerPrefs.SetInt ("TikkiMakingTime_first", 6);
			break;
		case 3:
			PlayerPrefs.SetInt ("TikkiMakingTime_first", 4);
			break;
		}


		// Same clamp-and-time rule for sausage pans, written to SasMakingTime_first.
		if (PlayerPrefs.GetInt ("sasPanUpgradeNo_first")>3) {
			PlayerPrefs.SetInt ("sasPanUpgradeNo_first", 3);
		}
		switch(PlayerPrefs.GetInt("sasPanUpgradeNo_first"))
		{

		case 1:
			PlayerPrefs.SetInt ("SasMakingTime_first", 7);
			break;
		case 2:
			PlayerPrefs.SetInt ("SasMakingTime_first", 6);
			break;
		case 3:
			PlayerPrefs.SetInt ("SasMakingTime_first", 4);
			break;
		}


		// Same clamp-and-time rule for drink machines, written to DrinkMakingTime_first.
		if (PlayerPrefs.GetInt ("drinkMachineUpgradeNo_first") > 3) {
			PlayerPrefs.SetInt ("drinkMachineUpgradeNo_first", 3);
		}
		switch(PlayerPrefs.GetInt("drinkMachineUpgradeNo_first"))
		{

		case 1:
			PlayerPrefs.SetInt ("DrinkMakingTime_first", 7);
			break;
		case 2:
			PlayerPrefs.SetInt ("DrinkMakingTime_first", 6);
			break;
		case 3:
			PlayerPrefs.SetInt ("DrinkMakingTime_first", 4);
			break;
		}


		// Same clamp-and-time rule for the fry machine, written to FryMakingTime_first.
		if (PlayerPrefs.GetInt ("fryMachineUpgradeNo_first") > 3) {
			PlayerPrefs.SetInt ("fryMachineUpgradeNo_first", 3);
		}
		switch(PlayerPrefs.GetInt("fryMachineUpgradeNo_first"))
		{

		case 1:
			PlayerPrefs.SetInt ("FryMakingTime_first", 7);
			break;
		case 2:
			PlayerPrefs.SetInt ("FryMakingTime_first", 6);
			break;
		case 3:
			PlayerPrefs.SetInt ("FryMakingTime_first", 4);
			break;
		}

		// Hides the first BurgerPlaceCount_first burger locks; the rest keep their scene state. A
		// count above bugerLock.Length throws IndexOutOfRangeException.
		for (int i = 0; i < PlayerPrefs.GetInt ("BurgerPlaceCount_first"); i++) {
			bugerLock [i].SetActive (false);
		}
		// Same unlocking for hotdog places, driven by SausagePlaceCount_first.
		for (int i = 0; i < PlayerPrefs.GetInt ("SausagePlaceCount_first"); i++) {
			hotdogLock [i].SetActive (false);
		}


	}

	/// <summary>
	/// Packs the player's upgrade state into a '#'-separated string of 26 integers for the
	/// opponent. The field order matches the *_online fields from tikkiPanCount_online down to
	/// hotdogPlaceCount_online, so the receiver must split the string in this exact order. For
	/// example, a start with two tikki pans at level 1 begins "2#1#...". Adding, removing or
	/// reordering a field breaks the other side's parsing.
	/// </summary>
	public string sendUpgradeValueToOtherPlayer()
	{
		// Values come straight from PlayerPrefs, so missing keys send 0, and any clamping
		// checkItemsInitial has already saved is reflected here. The last value has no trailing
		// '#'.
		string upgradeString = PlayerPrefs.GetInt("TikkiPanCount_first").ToString() + "#" + PlayerPrefs.GetInt("TikkiPanUpgradeNo_first").ToString()
			+ "#" + PlayerPrefs.GetInt("SauPanCount_first").ToString() + "#" + PlayerPrefs.GetInt("sasPanUpgradeNo_first").ToString()
			+ "#" + PlayerPrefs.GetInt("FryCount_first").ToString()+"#"+PlayerPrefs.GetInt("fryMachineUpgradeNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("DrinkMachineCount_first").ToString()+"#"+PlayerPrefs.GetInt("drinkMachineUpgradeNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("isCupcake1Bought").ToString()+"#"+PlayerPrefs.GetInt("cupcake1UpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("isCupcake2Bought").ToString()+"#"+PlayerPrefs.GetInt("cupcake2UpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("isTomatoBought").ToString()+"#"+PlayerPrefs.GetInt("tomatoUpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("isLattuceBought").ToString()+"#"+PlayerPrefs.GetInt("lattuceUpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("isSauceBought").ToString()+"#"+PlayerPrefs.GetInt("ketchupUpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("tikkiUpdateNo_first").ToString()+"#"+PlayerPrefs.GetInt("sausageUpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("burgerUpdateNo_first").ToString()+"#"+PlayerPrefs.GetInt("hotdogUpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("fryUpdateNo_first").ToString()+"#"+PlayerPrefs.GetInt("drinkUpdateNo_first").ToString()
			+"#"+PlayerPrefs.GetInt("BurgerPlaceCount_first").ToString()+"#" +PlayerPrefs.GetInt("SausagePlaceCount_first").ToString();
		return upgradeString;
	}


	/// <summary>
	/// Expands the ten counts into one code per item, grouped by code, and then shuffles the list
	/// in place. Level 1, for example, appends 0,0,0,6,6,6,6 before the shuffle. Codes follow the
	/// allOrders indexes, not the field declaration order.
	/// </summary>
	void addItemsInList()
	{
		for (int i = 0; i < burger_count; i++) {
			customerItemsList.Add (0);
		}
		for (int i = 0; i < burgerLat_count; i++) {
			customerItemsList.Add (1);
		}
		for (int i = 0; i < burgerTom_count; i++) {
			customerItemsList.Add (2);
		}

		for (int i = 0; i < burgerTomLat_count; i++) {
			customerItemsList.Add (3);
		}

		for (int i = 0; i < drink_count; i++) {
			customerItemsList.Add (4);
		}
		for (int i = 0; i < fry_count; i++) {
			customerItemsList.Add (5);
		}
		for (int i = 0; i < sas_count; i++) {
			customerItemsList.Add (6);
		}
		for (int i = 0; i < sasTom_count; i++) {
			customerItemsList.Add (7);
		}
		for (int i = 0; i < cupcake1_count; i++) {
			customerItemsList.Add (8);
		}
		for (int i = 0; i < cupcake2_count; i++) {
			customerItemsList.Add (9);
		}

		// Fisher–Yates shuffle. Unity's integer Random.Range excludes its upper bound, so
		// randomIndex falls in [i, Count-1] and every order is equally likely. For [0,0,6] at i =
		// 0, randomIndex is 0, 1 or 2; choosing 2 swaps the ends and gives [6,0,0]. The whole list
		// is shuffled, including entries added before this call.
		for (int i = 0; i < customerItemsList.Count; i++)
		{
			int temp = customerItemsList[i];
			int randomIndex = Random.Range(i, customerItemsList.Count);
			customerItemsList[i] = customerItemsList[randomIndex];
			customerItemsList[randomIndex] = temp;

		}
	}


	/// <summary>
	/// Builds one entry per customer holding that customer's order size. Level 1 (custOrder1 = 3,
	/// custOrder2 = 2, custOrder3 = 0) yields 1,1,1,2,2 before shuffling, five entries for its five
	/// customers.
	/// </summary>
	void addCustOrderNo()
	{
		for (int i = 0; i < custOrder1; i++) {
			customerOrderNoList.Add (1);
		}
		for (int i = 0; i < custOrder2; i++) {
			customerOrderNoList.Add (2);
		}
		for (int i = 0; i < custOrder3; i++) {
			customerOrderNoList.Add (3);
		}



		// Same in-place shuffle as in addItemsInList, so the sequence of order sizes is unrelated
		// to the sequence of item codes.
		for (int i = 0; i < customerOrderNoList.Count; i++)
		{
			int temp = customerOrderNoList[i];
			int randomIndex = Random.Range(i, customerOrderNoList.Count);
			customerOrderNoList[i] = customerOrderNoList[randomIndex];
			customerOrderNoList[randomIndex] = temp;

		}
	}

	/// <summary>
	/// Loads the fixed table for level_no and then expands it through addCustOrderNo and
	/// addItemsInList, which append to the public lists rather than replacing them. A level_no
	/// outside 1–51 matches no case: the counters and statics keep their current values (zero after
	/// Awake), leveltip is still reset, and both helpers still run.
	/// </summary>
	public void levelDataEntry(int level_no)
	{
		  // Setting the flag here means each matched case assigns level_time.
		  istimeReset = true;
			leveltip=0;
        // Every case sets the same fields: available items, earning target, time, customer count,
        // item total, the ten item counts, the three order-size counts and the topping flags.
        // Example for level 3: 5 + 3 + 1 = 9 customers; order sizes 5·1 + 3·2 + 1·3 = 14; items 5
        // plain + 4 tomato burgers + 5 sausages = 14.
        switch (level_no) {
		   case 1 :


			    levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
			    leveltarget =35;
				if (istimeReset) {
					level_time = 35;
					istimeReset = false;
				}
			   	levelTotal_customer = 5;         
			    total_order =7;

			    burger_count = 3;
			    burgerLat_count = 0;
			    burgerTom_count = 0;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count = 0;
			    sas_count = 4;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=3;
			    custOrder2=2;
				custOrder3=0;
				levelItems_topping=new int[3];
				break;

		   case 2:

				levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
				leveltarget = 45;
				if (istimeReset) {
					level_time = 45;
					istimeReset = false;
				}
			    levelTotal_customer= 6;
			    total_order = 9;
			    burger_count = 4;
			    burgerLat_count = 0;
			    burgerTom_count = 0;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count = 0;
			    sas_count = 5;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=3;
			    custOrder2=3;
				custOrder3=0;
				levelItems_topping=new int[3];
           break;
		case 3:

				levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
				leveltarget = 76;
				if (istimeReset) {
					level_time =54;
					istimeReset = false;
				}
			    levelTotal_customer = 9;
			    total_order = 14;
			    burger_count = 5;
			    burgerLat_count = 0;
			    burgerTom_count = 4;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count = 0;
			    sas_count = 5;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=5;
			    custOrder2=3;
			    custOrder3=1;
				levelItems_topping=new int[]{1,0,0};
				break;

		   case 4:
					levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 102;
					if (istimeReset) {
						level_time = 75;
						istimeReset = false;
					}
			    levelTotal_customer = 11;
			    total_order = 19;
			    burger_count = 7;
			    burgerLat_count = 0;
			    burgerTom_count = 5;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count = 0;
			    sas_count = 7;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=6;
			    custOrder2=2;
				custOrder3=3;
				levelItems_topping=new int[]{1,0,0};
                break;
		    case 5:

					levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 122;
					if (istimeReset) {
						level_time = 78;
						istimeReset = false;
					}
			    levelTotal_customer = 13;
			    total_order = 22;
			    burger_count =6;
			    burgerLat_count = 0;
			    burgerTom_count = 8;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count = 0;
			    sas_count = 8;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=7;
			    custOrder2=3;
			    custOrder3=3;
				levelItems_topping=new int[]{1,0,0};
                break;

		   case 6:

					levelItems = new int[]{1,1,0,0,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 138;
					if (istimeReset) {
						level_time =77;
						istimeReset = false;
					}
			    levelTotal_customer =12;
			    total_order = 21;
			    burger_count = 7;
			    burgerLat_count = 0;
			    burgerTom_count =7;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count =0;
			    sas_count = 7;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=6;
			    custOrder2=3;
			    custOrder3=3;
				levelItems_topping=new int[]{1,0,0};
                 break;

		   case 7:

					// Fries become available from level 7, with levelItems slot 3 set and
					// fry_count 4.
					levelItems = new int[]{1,1,0,1,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 138;
					if (istimeReset) {
						level_time = 86;
						istimeReset = false;
					}
			    levelTotal_customer = 12;
			    total_order = 22;
			    burger_count = 6;
			    burgerLat_count = 0;
			    burgerTom_count = 6;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count =4;
			    sas_count = 6;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=6;
			    custOrder2=2;
			    custOrder3=4;
				levelItems_topping=new int[]{1,0,0};
                 break;

		   case 8:

					levelItems = new int[]{1,1,0,1,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 129;
					if (istimeReset) {
						level_time = 85;
						istimeReset = false;
					}
			    levelTotal_customer = 12;
			    total_order = 21;
			    burger_count = 6;
			    burgerLat_count = 0;
			    burgerTom_count = 5;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count =5;
			    sas_count = 5;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=6;
			    custOrder2=3;
			    custOrder3=3;
				levelItems_topping=new int[]{1,0,0};
                 break;

		   case 9:

					levelItems = new int[]{1,1,0,1,0,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 167;
					if (istimeReset) {
						level_time = 90;
						istimeReset = false;
					}
	            levelTotal_customer =12;
                total_order = 22;
			    burger_count = 6;
			    burgerLat_count = 0;
			    burgerTom_count = 5;
			    burgerTomLat_count = 0;
			    drink_count = 0;
			    fry_count =5;
			    sas_count = 6;
			    sasTom_count = 0;
			    cupcake1_count = 0;
			    cupcake2_count = 0;
			    custOrder1=5;
			    custOrder2=4;
			    custOrder3=3;
				levelItems_topping=new int[]{1,0,0};
				break;
		   case 10:

					// The first cupcake kind enters at level 10 (slot 4 set, cupcake1_count 6).
					// Check: 4 + 4 + 6 = 14 customers, and 4 + 8 + 18 = 30 items = 7 + 6 + 4 + 7 +
					// 6.
					levelItems = new int[]{1,1,0,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 207;
					if (istimeReset) {
						level_time = 102;
						istimeReset = false;
					}
				levelTotal_customer = 14;
				total_order = 30;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 6;
				burgerTomLat_count = 0;
				drink_count = 0;
				fry_count = 4;
				sas_count = 7;
				sasTom_count = 0;
			    cupcake1_count = 6;
			    cupcake2_count = 0;
			    custOrder1=4;
			    custOrder2=4;
			    custOrder3=6;
				levelItems_topping=new int[]{1,0,0};
                break;
				
			case 11:

					levelItems = new int[]{1,1,0,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 265;
					if (istimeReset) {
						level_time = 112;
						istimeReset = false;
					}
				levelTotal_customer = 14;
				total_order = 32;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count = 7;
				burgerTomLat_count = 0;
				drink_count = 0;
				fry_count = 5;
				sas_count = 7;
				sasTom_count = 0;
			    cupcake1_count = 5;
			    cupcake2_count = 0;
			    custOrder1=3;
			    custOrder2=4;
			    custOrder3=7;
				levelItems_topping=new int[]{1,0,0};
                break;


		   case 12:


					levelItems = new int[]{1,1,0,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 248;
					if (istimeReset) {
						level_time = 109;
						istimeReset = false;
					}
				levelTotal_customer = 16;
				total_order = 33;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 5;
				burgerTomLat_count = 0;
				drink_count = 0;
				fry_count = 6;
				sas_count = 6;
				sasTom_count = 0;
			    cupcake1_count = 9;
			    cupcake2_count = 0;
			    custOrder1=5;
			    custOrder2=5;
			    custOrder3=6;
				levelItems_topping=new int[]{1,0,0};
                break;
			
			case 13:


					levelItems = new int[]{1,1,0,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 280;
					if (istimeReset) {
						level_time = 116;
						istimeReset = false;
					}
				levelTotal_customer = 18;
				total_order = 36;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 7;
				burgerTomLat_count = 0;
				drink_count = 0;
				fry_count = 6;
				sas_count = 7;
				sasTom_count = 0;
			    cupcake1_count = 9;
			    cupcake2_count = 0;
			    custOrder1=5;
			    custOrder2=8;
			    custOrder3=5;
				levelItems_topping=new int[]{1,0,0};
                break;

			
			case 14:


					levelItems = new int[]{1,1,0,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 296;
					if (istimeReset) {
						level_time = 121;
						istimeReset = false;
					}
				levelTotal_customer = 17;
				total_order = 37;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 0;
				fry_count = 6;
				sas_count = 7;
				sasTom_count = 0;
			    cupcake1_count = 8;
			    cupcake2_count = 0;
			    custOrder1=5;
			    custOrder2=4;
			    custOrder3=8;
				levelItems_topping=new int[]{1,0,0};
				break;

			
			case 15:


					levelItems = new int[]{1,1,0,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 373;
					if (istimeReset) {
						level_time = 125;
						istimeReset = false;
					}
				levelTotal_customer = 19;
				total_order = 39;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 0;
				fry_count = 7;
				sas_count = 7;
				sasTom_count = 0;
			    cupcake1_count = 9;
			    cupcake2_count = 0;
			    custOrder1=6;
			    custOrder2=6;
			    custOrder3=7;
				levelItems_topping=new int[]{1,0,0};
                break;


			case 16:

					// Drinks start at level 16. From here through level 29, custOrder1 is 0, so no
					// customer orders a single item until level 30.
					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 396;
					if (istimeReset) {
						level_time = 132;
						istimeReset = false;
					}
				levelTotal_customer = 16;
				total_order = 41;
				burger_count =6;
				burgerLat_count = 0;
				burgerTom_count = 7;
				burgerTomLat_count = 0;
				drink_count = 7;
				fry_count = 7;
				sas_count = 7;
				sasTom_count = 0;
			    cupcake1_count = 7;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=7;
			    custOrder3=9;
				levelItems_topping=new int[]{1,0,0};
			break;
			
			case 17:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 416;
					if (istimeReset) {
						level_time =140;
						istimeReset = false;
					}
				levelTotal_customer = 18;
				total_order = 43;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 7;
				burgerTomLat_count = 0;
				drink_count = 7;
				fry_count = 7;
				sas_count = 8;
				sasTom_count = 0;
			    cupcake1_count = 7;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=11;
			    custOrder3=7;
				levelItems_topping=new int[]{1,0,0};
                break;
			
			case 18:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 422;
					if (istimeReset) {
						level_time = 145;
						istimeReset = false;
					}
				levelTotal_customer = 18;
				total_order = 46;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count = 5;
				burgerTomLat_count = 0;
				drink_count = 9;
				fry_count = 8;
				sas_count = 8;
				sasTom_count = 0;
			    cupcake1_count = 10;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=8;
			    custOrder3=10;
				levelItems_topping=new int[]{1,0,0};
                break;
			
			case 19:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 470;
					if (istimeReset) {
						level_time = 153;
						istimeReset = false;
					}
				levelTotal_customer = 19;
				total_order = 48;
				burger_count = 9;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 7;
				sas_count = 9;
				sasTom_count = 0;
			    cupcake1_count = 7;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=9;
			    custOrder3=10;
				levelItems_topping=new int[]{1,0,0};
                break;

			
			case 20:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 502;
					if (istimeReset) {
						level_time = 170;
						istimeReset = false;
					}
				levelTotal_customer = 21;
				total_order = 52;
				burger_count = 9;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 9;
				fry_count = 9;
				sas_count = 9;
				sasTom_count = 0;
			    cupcake1_count = 8;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=11;
			    custOrder3=10;
				levelItems_topping=new int[]{1,0,0};
                break;
			case 21:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 632;
					if (istimeReset) {
						level_time = 190;
						istimeReset = false;
					}
				levelTotal_customer = 22;
				total_order = 55;
				burger_count = 9;
				burgerLat_count = 0;
				burgerTom_count = 12;
				burgerTomLat_count = 0;
				drink_count = 9;
				fry_count = 8;
				sas_count = 9;
				sasTom_count = 0;
			    cupcake1_count = 8;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=11;
			    custOrder3=11;
				levelItems_topping=new int[]{1,0,0};
                break;

			case 22:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 672;
					if (istimeReset) {
						level_time =199;
						istimeReset = false;
					}
				levelTotal_customer = 23;
				total_order = 57;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 9;
				fry_count = 7;
				sas_count = 11;
				// The second sausage variant starts at level 22 with 7 items, and topping slot 2
				// is switched on alongside it.
				sasTom_count = 7;
			    cupcake1_count = 8;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=12;
			    custOrder3=11;
				levelItems_topping=new int[]{1,0,1};
                break;
			
			case 23:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 693;
					if (istimeReset) {
						level_time = 198;
						istimeReset = false;
					}
				levelTotal_customer = 23;
				total_order = 58;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count = 11;
				burgerTomLat_count = 0;
				drink_count = 7;
				fry_count = 12;
				sas_count = 5;
				sasTom_count = 8;
			    cupcake1_count = 9;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=11;
			    custOrder3=12;
				levelItems_topping=new int[]{1,0,1};
                break;
			
			
			case 24:

					levelItems = new int[]{1,1,1,1,1,0};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 693;
					if (istimeReset) {
						level_time = 193;
						istimeReset = false;
					}
				levelTotal_customer = 22;
				total_order = 60;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 10;
				sas_count = 6;
				sasTom_count = 9;
			    cupcake1_count = 12;
			    cupcake2_count = 0;
			    custOrder1=0;
			    custOrder2=6;
			    custOrder3=16;
				levelItems_topping=new int[]{1,0,1};
                break;
			
			case 25:

					// Level 25 is the first with all six levelItems slots set, adding the second
					// cupcake kind.
					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 704;
					if (istimeReset) {
						level_time =191;
						istimeReset = false;
					}
				levelTotal_customer = 22;
				total_order = 62;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 8;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 11;
				sas_count = 7;
				sasTom_count = 8;
			    cupcake1_count = 6;
			    cupcake2_count = 7;
			    custOrder1=0;
			    custOrder2=4;
			    custOrder3=18;
				levelItems_topping=new int[]{1,0,1};
                break;

			case 26:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =720;
					if (istimeReset) {
						level_time = 197;
						istimeReset = false;
					}
				levelTotal_customer = 23;
				total_order = 64;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count = 9;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 9;
				sas_count = 7;
				sasTom_count = 8;
			    cupcake1_count = 8;
			    cupcake2_count = 8;
			    custOrder1=0;
			    custOrder2=5;
			    custOrder3=18;
				levelItems_topping=new int[]{1,0,1};
                break;

			case 27:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 771;
					if (istimeReset) {
						level_time = 192;
						istimeReset = false;
					}
				levelTotal_customer = 24;
				total_order = 66;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count = 10;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 8;
				sas_count = 8;
				sasTom_count = 10;
			    cupcake1_count = 7;
			    cupcake2_count = 7;
			    custOrder1= 0;
			    custOrder2=6;
			    custOrder3=18;
				levelItems_topping=new int[]{1,0,1};
                break;


			case 28:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 755;
					if (istimeReset) {
						level_time = 191;
						istimeReset = false;
					}
				levelTotal_customer = 25;
				total_order = 68;
				burger_count = 5;
				burgerLat_count = 0;
				burgerTom_count = 10;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 10;
				sas_count = 8;
				sasTom_count = 8;
			    cupcake1_count = 10;
			    cupcake2_count = 9;
			    custOrder1=0;
			    custOrder2=7;
			    custOrder3=18;
				levelItems_topping=new int[]{1,0,1};
                break;


			case 29:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 797;
					if (istimeReset) {
						level_time = 198;
						istimeReset = false;
					}
				levelTotal_customer = 25;
				total_order = 69;
				burger_count = 5;
				burgerLat_count = 0;
				burgerTom_count = 12;
				burgerTomLat_count = 0;
				drink_count = 8;
				fry_count = 13;
				sas_count = 7;
				sasTom_count = 9;
			    cupcake1_count = 7;
			    cupcake2_count = 8;
			    custOrder1=0;
			    custOrder2=6;
			    custOrder3=19;
				levelItems_topping=new int[]{1,0,1};
                break;


			case 30:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1170;
					if (istimeReset) {
						level_time = 192;
						istimeReset = false;
					}
				levelTotal_customer = 32;
				total_order = 79;
				burger_count = 7;
				// Level 30 adds lettuce burgers and combined burgers, sets all three topping
				// flags, and brings back single-item customers (custOrder1 = 5).
				burgerLat_count = 6;
				burgerTom_count = 11;
				burgerTomLat_count = 2;
				drink_count = 9;
				fry_count = 11;
				sas_count = 6;
				sasTom_count = 8;
			    cupcake1_count = 11;
			    cupcake2_count = 8;
			    custOrder1=5;
			    custOrder2=7;
			    custOrder3=20;
				levelItems_topping=new int[]{1,1,1};
                break;


			case 31:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1323;
					if (istimeReset) {
						level_time = 201;
						istimeReset = false;
					}
				levelTotal_customer =35;
				total_order = 86;
				burger_count = 5;
				burgerLat_count = 7;
				burgerTom_count = 11;
				burgerTomLat_count = 5;
				drink_count = 9;
				fry_count = 15;
				sas_count = 6;
				sasTom_count = 9;
			    cupcake1_count = 11;
			    cupcake2_count = 8;
			    custOrder1=5;
			    custOrder2=9;
			    custOrder3=21;
				levelItems_topping=new int[]{1,1,1};
                break;


			case 32:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1367;
					if (istimeReset) {
						level_time = 210;
						istimeReset = false;
					}
				levelTotal_customer = 36;
				total_order = 87;
				burger_count = 8;
				burgerLat_count = 7;
				burgerTom_count = 9;
				burgerTomLat_count = 6;
				drink_count = 9;
				fry_count = 13;
				sas_count = 7;
				sasTom_count = 9;
			    cupcake1_count = 11;
			    cupcake2_count = 8;
			    custOrder1=6;
			    custOrder2=9;
			    custOrder3=21;
				levelItems_topping=new int[]{1,1,1};
                break;


			case 33:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1344;
					if (istimeReset) {
						level_time =207;
						istimeReset = false;
					}
				levelTotal_customer = 36;
				total_order = 87;
				burger_count = 5;
				burgerLat_count = 7;
				burgerTom_count = 9;
				burgerTomLat_count = 6;
				drink_count = 9;
				fry_count = 16;
				sas_count = 6;
				sasTom_count = 9;
			    cupcake1_count = 12;
			    cupcake2_count = 8;
			    custOrder1=7;
			    custOrder2=7;
			    custOrder3=22;
				levelItems_topping=new int[]{1,1,1};
                break;


			case 34:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1597;
					if (istimeReset) {
						level_time =235;
						istimeReset = false;
					}
				levelTotal_customer = 41;
				total_order = 99;
				burger_count = 8;
				burgerLat_count = 8;
				burgerTom_count = 12;
				burgerTomLat_count = 8;
				drink_count = 9;
				fry_count = 18;
				sas_count = 5;
				sasTom_count = 11;
			    cupcake1_count = 11;
			    cupcake2_count = 9;
			    custOrder1= 6;
			    custOrder2=12;
			    custOrder3=23;
				levelItems_topping=new int[]{1,1,1};
                break;



			case 35:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1624;
					if (istimeReset) {
						level_time =224;
						istimeReset = false;
					}
				levelTotal_customer = 43;
				total_order = 99;
				burger_count = 8;
				burgerLat_count = 8;
				burgerTom_count = 15;
				burgerTomLat_count = 7;
				drink_count = 8;
				fry_count = 12;
				sas_count = 9;
				sasTom_count = 11;
			    cupcake1_count = 12;
			    cupcake2_count = 9;
			    custOrder1=9;
			    custOrder2=12;
			    custOrder3=22;
				levelItems_topping=new int[]{1,1,1};
                break;



			case 36:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1576;
					if (istimeReset) {
						level_time = 213;
						istimeReset = false;
					}
				levelTotal_customer =41;
				total_order = 100;
				burger_count = 4;
				burgerLat_count = 8;
				burgerTom_count = 13;
				burgerTomLat_count = 7;
				drink_count = 9;
				fry_count = 11;
				sas_count = 9;
				sasTom_count = 11;
			    cupcake1_count = 12;
			    cupcake2_count = 16;
			    custOrder1=5;
			    custOrder2=13;
			    custOrder3=23;
				levelItems_topping=new int[]{1,1,1};
                break;



			case 37:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1611;
					if (istimeReset) {
						level_time = 231;
						istimeReset = false;
					}
				levelTotal_customer =43;
				total_order = 104;
				burger_count = 6;
				burgerLat_count = 8;
				burgerTom_count = 12;
				burgerTomLat_count = 8;
				drink_count = 11;
				fry_count = 10;
				sas_count = 10;
				sasTom_count = 13;
			    cupcake1_count = 12;
			    cupcake2_count = 14;
			    custOrder1=6;
			    custOrder2=13;
			    custOrder3=24;
				levelItems_topping=new int[]{1,1,1};
                break;




			case 38:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1675;
					if (istimeReset) {
						level_time = 239;
						istimeReset = false;
					}
				levelTotal_customer = 43;
				total_order = 107;
				burger_count = 8;
				burgerLat_count = 9;
				burgerTom_count = 12;
				burgerTomLat_count = 9;
				drink_count = 11;
				fry_count = 11;
				sas_count = 8;
				sasTom_count = 12;
			    cupcake1_count = 14;
			    cupcake2_count = 13;
			    custOrder1=4;
			    custOrder2=14;
			    custOrder3=25;
				levelItems_topping=new int[]{1,1,1};
                break;

			case 39:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 1748;
					if (istimeReset) {
						level_time = 251;
						istimeReset = false;
					}
				levelTotal_customer =44;
				total_order = 110;
				burger_count = 8;
				burgerLat_count = 15;
				burgerTom_count = 9;
				burgerTomLat_count = 9;
				drink_count = 11;
				fry_count = 15;
				sas_count = 7;
				sasTom_count = 12;
			    cupcake1_count = 11;
			    cupcake2_count = 13;
			    custOrder1=4;
			    custOrder2=14;
			    custOrder3=26;
				levelItems_topping=new int[]{1,1,1};
                break;



			case 40:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget = 1720;
					if (istimeReset) {
						level_time = 250;
						istimeReset = false;
					}
				levelTotal_customer = 44;
				total_order = 109;
				burger_count = 5;
				burgerLat_count = 9;
				burgerTom_count = 13;
				burgerTomLat_count = 9;
				drink_count = 12;
				fry_count = 18;
				sas_count = 6;
				sasTom_count = 14;
			    cupcake1_count = 13;
			    cupcake2_count = 10;
			    custOrder1= 5;
			    custOrder2=13;
			    custOrder3=26;
				levelItems_topping=new int[]{1,1,1};
				break;



			case 41:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1884;
					if (istimeReset) {
						level_time = 238;
						istimeReset = false;
					}
				levelTotal_customer = 48;
				total_order = 117;
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count = 16;
				burgerTomLat_count = 11;
				drink_count = 11;
				fry_count = 10;
				sas_count = 5;
				sasTom_count = 14;
			    cupcake1_count = 20;
			    cupcake2_count = 12;
			    custOrder1= 6;
			    custOrder2=15;
			    custOrder3=27;
				levelItems_topping=new int[]{1,1,1};
				break;



			case 42:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1880;
					if (istimeReset) {
						level_time = 246;
						istimeReset = false;
					}
				levelTotal_customer = 47;
				total_order = 116;
				burger_count = 8;
				burgerLat_count = 13;
				burgerTom_count = 14;
				burgerTomLat_count = 11;
				drink_count = 12;
				fry_count = 8;
				sas_count = 8;
				sasTom_count = 14;
			    cupcake1_count = 13;
			    cupcake2_count = 15;
			    custOrder1= 6;
			    custOrder2=13;
			    custOrder3=28;
				levelItems_topping=new int[]{1,1,1};
				break;



			case 43:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1850;
					if (istimeReset) {
						level_time =269;
						istimeReset = false;
					}
				levelTotal_customer = 47;
				total_order = 117;
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count = 11;
				burgerTomLat_count = 13;
				drink_count = 12;
				fry_count = 12;
				sas_count = 11;
				sasTom_count = 11;
			    cupcake1_count = 15;
			    cupcake2_count = 14;
			    custOrder1=6;
			    custOrder2=12;
			    custOrder3=29;
				levelItems_topping=new int[]{1,1,1};
				break;
			case 44:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1894;
					if (istimeReset) {
						level_time =273;
						istimeReset = false;
					}
				levelTotal_customer = 48;
				total_order = 120;
				burger_count = 6;
				burgerLat_count = 11;
				burgerTom_count = 15;
				burgerTomLat_count = 12;
				drink_count = 13;
				fry_count = 15;
				sas_count = 9;
				sasTom_count = 10;
			    cupcake1_count = 15;
			    cupcake2_count = 14;
			    custOrder1=6;
			    custOrder2=12;
			    custOrder3=30;
				levelItems_topping=new int[]{1,1,1};
				break;
			case 45:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1738;
					if (istimeReset) {
						level_time = 241;
						istimeReset = false;
					}
				levelTotal_customer = 44;
				total_order = 106;
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count = 14;
				burgerTomLat_count = 12;
				drink_count = 14;
				fry_count = 9;
				sas_count = 7;
				sasTom_count = 11;
			    cupcake1_count = 10;
			    cupcake2_count = 11;
			    custOrder1=7;
			    custOrder2=12;
			    custOrder3=25;
				levelItems_topping=new int[]{1,1,1};
				break;
			case 46:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1716;
					if (istimeReset) {
						level_time = 240;
						istimeReset = false;
					}
				levelTotal_customer = 43;
				total_order =104;
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count = 12;
				burgerTomLat_count = 11;
				drink_count = 12;
				fry_count = 11;
				sas_count = 8;
				sasTom_count = 12;
			    cupcake1_count = 9;
			    cupcake2_count = 11;
			    custOrder1=7;
			    custOrder2=11;
			    custOrder3=25;
				levelItems_topping=new int[]{1,1,1};
				break;
			case 47:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1736;
					if (istimeReset) {
						level_time = 234;
						istimeReset = false;
					}
				levelTotal_customer = 41;
				total_order = 101;
				burger_count = 6;
				burgerLat_count = 11;
				burgerTom_count = 15;
				burgerTomLat_count = 11;
				drink_count = 11;
				fry_count = 11;
				sas_count = 9;
				sasTom_count = 12;
			    cupcake1_count = 7;
			    cupcake2_count = 8;
			    custOrder1=6;
			    custOrder2=10;
			    custOrder3=25;
				levelItems_topping=new int[]{1,1,1};
				break;
			case 48:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1679;
					if (istimeReset) {
						level_time = 236;
						istimeReset = false;
					}
				levelTotal_customer = 40;
				total_order = 100;
				burger_count = 5;
				burgerLat_count = 12;
				burgerTom_count = 14;
				burgerTomLat_count = 11;
				drink_count = 14;
				fry_count = 11;
				sas_count = 8;
				sasTom_count = 11;
			    cupcake1_count = 6;
			    cupcake2_count = 8;
			    custOrder1=5;
			    custOrder2=10;
			    custOrder3=25;
				levelItems_topping=new int[]{1,1,1};
				break;
			case 49:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1713;
					if (istimeReset) {
						level_time = 241;
						istimeReset = false;
					}
				levelTotal_customer = 41;
				total_order = 103;
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count = 15;
				burgerTomLat_count = 12;
				drink_count = 13;
				fry_count = 11;
				sas_count = 7;
				sasTom_count = 10;
			    cupcake1_count = 8;
			    cupcake2_count = 9;
				// Here the fields are assigned in a different order than in the other cases. Order
				// within a case does not matter, since all are set before break.
				custOrder1 = 4;
				custOrder2 = 12;
				levelItems_topping = new int[] { 1, 1, 1 };
			    custOrder3=25;
				break;
			case 50:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1754;
					if (istimeReset) {
						level_time = 257;
						istimeReset = false;
					}
				levelTotal_customer = 43;
				total_order = 107;
				burger_count = 8;
				burgerLat_count = 11;
				burgerTom_count = 13;
				burgerTomLat_count = 12;
				drink_count = 15;
				fry_count = 11;
				sas_count = 8;
				sasTom_count = 12;
			    cupcake1_count = 9;
			    cupcake2_count = 8;
				custOrder1 = 6;
				custOrder2 = 10;
				levelItems_topping = new int[] { 1, 1, 1 };
			    custOrder3=27;
				break;
			// Last table entry. Check: 5 + 9 + 30 = 44 customers; 5 + 18 + 90 = 113 = 8 + 14 + 14
			// + 12 + 18 + 11 + 9 + 12 + 7 + 8 items.
			case 51:

					levelItems = new int[]{1,1,1,1,1,1};  //burger,hotdog,drink,fry,cupcake1,cupcake2
					leveltarget =1864;
					if (istimeReset) {
						level_time = 275;
						istimeReset = false;
					}
				levelTotal_customer = 44;
				total_order = 113;
				burger_count = 8;
				burgerLat_count = 14;
				burgerTom_count = 14;
				burgerTomLat_count = 12;
				drink_count = 18;
				fry_count = 11;
				sas_count = 9;
				sasTom_count = 12;
			    cupcake1_count = 7;
			    cupcake2_count = 8;
				custOrder1 = 5;
				custOrder2 = 9;
				custOrder3 = 30;
				levelItems_topping = new int[] { 1, 1, 1 };
				break;

			}
	       	// Order sizes are generated before item codes. Both helpers run for every level_no,
	       	// including unmatched ones.
	       	addCustOrderNo ();
	       	addItemsInList ();
		}
		
		
	/// <summary>
	/// Returns the price of one served item by summing its ingredients' per-level values. Offline
	/// mode reads levels from PlayerPrefs through itemUpgradeCheck; online mode reads the *_online
	/// fields through itemUpgradeCheck_online. Names must match exactly, and any other name returns
	/// 0. Example: burger level 2, tikki level 3 and tomato level 1 give 7 + 9 + 5 = 21 for
	/// "burger+tikki+tomato".
	/// </summary>
	public int itemPricetoPay(string name)
	{
		int sumOfItem=0;
		if (GamePlayHandling.isOfflineMode) {
			{

				switch (name)
				{
				// The burger prices always include bun and tikki; each topping listed in the name
				// adds its own value on top.
				case "burger+tikki":
					sumOfItem = sumOfItem + itemUpgradeCheck ("burgerUpdateNo_first");
					sumOfItem = sumOfItem + itemUpgradeCheck ("tikkiUpdateNo_first");
					break;
				case "burger+tikki+lattuce":
					sumOfItem = sumOfItem + itemUpgradeCheck ("burgerUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("tikkiUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("lattuceUpdateNo_first");
					break;
				case "burger+tikki+tomato":
					sumOfItem = sumOfItem +  itemUpgradeCheck ("burgerUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("tikkiUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("tomatoUpdateNo_first");
					break;
				case "burger+tikki+tomato+lattuce":
					sumOfItem = sumOfItem + itemUpgradeCheck ("burgerUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("tikkiUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("tomatoUpdateNo_first");
					sumOfItem = sumOfItem +  itemUpgradeCheck ("lattuceUpdateNo_first");
					break;
				case "fry":
					sumOfItem = sumOfItem + itemUpgradeCheck ("fryUpdateNo_first");
					break;
				case "drink":
					sumOfItem = sumOfItem + itemUpgradeCheck ("drinkUpdateNo_first");
					break;
				// The plain sausage item sums bun and sausage, and the sauced one adds the ketchup
				// value. With all three at level 1 that is 6 + 6 and 6 + 6 + 5.
				case "sausage+sas":
					sumOfItem = sumOfItem + itemUpgradeCheck ("hotdogUpdateNo_first");
					sumOfItem = sumOfItem + itemUpgradeCheck ("sausageUpdateNo_first");
					break;
				case "sausage+sas+sauce":
					sumOfItem = sumOfItem + itemUpgradeCheck ("hotdogUpdateNo_first");
					sumOfItem = sumOfItem + itemUpgradeCheck ("sausageUpdateNo_first");
					sumOfItem = sumOfItem + itemUpgradeCheck ("ketchupUpdateNo_first");
					break;
				case "cupcake1":
					sumOfItem = sumOfItem + itemUpgradeCheck ("cupcake1UpdateNo_first");
					break;

				case "cupcake2":
					sumOfItem = sumOfItem + itemUpgradeCheck ("cupcake2UpdateNo_first");
					break;

				}
			}
			return sumOfItem;
		}
		else
		{
			// The online branch passes the same key strings; itemUpgradeCheck_online uses them
			// only to choose which *_online field to read.
			switch (name)
			{
			case "burger+tikki":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("burgerUpdateNo_first");
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("tikkiUpdateNo_first");
				break;
			case "burger+tikki+lattuce":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("burgerUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("tikkiUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("lattuceUpdateNo_first");
				break;
			case "burger+tikki+tomato":
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("burgerUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("tikkiUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("tomatoUpdateNo_first");
				break;
			case "burger+tikki+tomato+lattuce":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("burgerUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("tikkiUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("tomatoUpdateNo_first");
				sumOfItem = sumOfItem +  itemUpgradeCheck_online ("lattuceUpdateNo_first");
				break;
			case "fry":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("fryUpdateNo_first");
				break;
			case "drink":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("drinkUpdateNo_first");
				break;
			case "sausage+sas":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("hotdogUpdateNo_first");
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("sausageUpdateNo_first");
				break;
			case "sausage+sas+sauce":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("hotdogUpdateNo_first");
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("sausageUpdateNo_first");
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("ketchupUpdateNo_first");
				break;
			case "cupcake1":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("cupcake1UpdateNo_first");
				break;
			case "cupcake2":
				sumOfItem = sumOfItem + itemUpgradeCheck_online ("cupcake2UpdateNo_first");
				break;

			}
			return sumOfItem;
		}

	}


	/// <summary>
	/// Maps a saved upgrade level to one ingredient's value. GetInt(name, 1) treats a missing key
	/// as level 1, and each default branch also prices level 0 or anything above 3 as level 1.
	/// Names outside the switch return 0, which is how an unknown itemPricetoPay name stays at 0.
	/// </summary>
	public int itemUpgradeCheck(string name)
	{
		int val;
		int updateValue;
		updateValue = 0;
		switch(name)
		{
		// Burger bun: 6, 7 or 8 for levels 1–3.
		case "burgerUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue = 8;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;

		// Tikki: 6, 7 or 9; the top level rises by 2 rather than 1.
		case "tikkiUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue = 9;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;

		// Lattuce, and tomato below, share 5, 7 or 10.
		case "lattuceUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 5;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue = 10;
					break;
				default:
				updateValue = 5;
					break;

				}
			break;
		

		case "tomatoUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 5;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =10;
					break;
				default:
				updateValue = 5;
					break;

				}
			break;


		// Fries, and drinks below, share 10, 12 or 15, the highest base values in the table.
		case "fryUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 10;
					break;
				case 2:
					updateValue = 12;
					break;
				case 3:
					updateValue =15;
					break;
				default:
				updateValue = 10;
					break;

				}
			break;
		case "drinkUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 10;
					break;
				case 2:
					updateValue = 12;
					break;
				case 3:
					updateValue =15;
					break;
				default:
				updateValue = 10;
					break;

				}
			break;
		
		// Hotdog bun matches the burger bun at 6, 7 or 8, and sausage below matches tikki at 6, 7
		// or 9.
		case "hotdogUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =8;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;


		case "sausageUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =9;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;
		
		// Ketchup uses the same 5, 7, 10 steps as the other toppings.
		case "ketchupUpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 5;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =10;
					break;
				default:
				updateValue = 5;
					break;

				}
			break;
		
		// Both cupcake kinds price 6, 8 or 10.
		case "cupcake1UpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 8;
					break;
				case 3:
					updateValue =10;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;
		
		case "cupcake2UpdateNo_first":
			val = PlayerPrefs.GetInt (name, 1);
			switch (val)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 8;
					break;
				case 3:
					updateValue =10;
					break;
				default:
					updateValue = 6;
					break;

				}
			break;
			
		}

		return updateValue;
	}

	/// <summary>
	/// Same price table as itemUpgradeCheck, but the level comes from the *_online fields rather
	/// than PlayerPrefs. Those fields start at 0 and so price as level 1 until assigned. Changing a
	/// value in one table without the other makes the two modes price the same item differently.
	/// </summary>
	public int itemUpgradeCheck_online(string name)
	{
		int updateValue;
		updateValue =0;
		switch(name)
		{
		case "burgerUpdateNo_first":
			switch (burgerUpdateNo_online)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue = 8;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;

		case "tikkiUpdateNo_first":
			switch (tikkiUpdateNo_online)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue = 9;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;

		case "lattuceUpdateNo_first":
			switch (lattuceUpdateNo_online)
				{
				case 1:
					updateValue = 5;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue = 10;
					break;
				default:
				updateValue = 5;
					break;

				}
			break;


		case "tomatoUpdateNo_first":
			switch (tomatoUpdateNo_online)
				{
				case 1:
					updateValue = 5;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =10;
					break;
				default:
				updateValue = 5;
					break;

				}
			break;


		// Fry and drink prices read fryUpgradeNo_online and drinkUpgradeNo_online, the same fields
		// that choose their order icons in checkForItemImg_online.
		case "fryUpdateNo_first":
			switch (fryUpgradeNo_online)
				{
				case 1:
					updateValue = 10;
					break;
				case 2:
					updateValue = 12;
					break;
				case 3:
					updateValue =15;
					break;
				default:
				updateValue = 10;
					break;

				}
			break;
		case "drinkUpdateNo_first":
			switch (drinkUpgradeNo_online)
				{
				case 1:
					updateValue = 10;
					break;
				case 2:
					updateValue = 12;
					break;
				case 3:
					updateValue =15;
					break;
				default:
				updateValue = 10;
					break;

				}
			break;

		case "hotdogUpdateNo_first":
			switch (hotdogUpdateNo_online)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =8;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;


		case "sausageUpdateNo_first":
			switch (sausageUpdateNo_online)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =9;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;

		case "ketchupUpdateNo_first":
			switch (ketchupUpdateNo_online)
				{
				case 1:
					updateValue = 5;
					break;
				case 2:
					updateValue = 7;
					break;
				case 3:
					updateValue =10;
					break;
				default:
				updateValue = 5;
					break;
				}
			break;

		// The cupcake prices follow cupcake1UpgradeNo_online and cupcake2UpgradeNo_online, which
		// also drive icons 8 and 9.
		case "cupcake1UpdateNo_first":
			switch (cupcake1UpgradeNo_online)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 8;
					break;
				case 3:
					updateValue =10;
					break;
				default:
				updateValue = 6;
					break;

				}
			break;

		case "cupcake2UpdateNo_first":
			switch (cupcake2UpgradeNo_online)
				{
				case 1:
					updateValue = 6;
					break;
				case 2:
					updateValue = 8;
					break;
				case 3:
					updateValue =10;
					break;
				default:
					updateValue = 6;
					break;

				}
			break;

		}

		return updateValue;
	}

}

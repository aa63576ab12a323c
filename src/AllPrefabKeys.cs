/*
 * Seeds PlayerPrefs with first-run defaults when the component's Start runs: each key is written
 * only if HasKey reports it missing, so values saved by later play survive every relaunch. The
 * keys cover the player name, the tutorial flag, starting cash, per-item update levels, pan and
 * machine upgrade levels, cooking counts and times, purchase flags, cupcake stock, audio toggles
 * and a new-item string. Once Start has run, code reading these keys can rely on them existing.
 */
using UnityEngine;

public class AllPrefabKeys : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("PlayerName")) {
			// default name is empty
			PlayerPrefs.SetString("PlayerName", string.Empty);
		}

		// The tutorial defaults to on and is written through PlayerPrefsX.SetBool rather than as
		// an int like the other flags in this method.
		if (!PlayerPrefs.HasKey ("isTuotialActive")) {
			// tutorial should be active in the start
			PlayerPrefsX.SetBool("isTuotialActive", true);
		}

		// total cash on start
		if (!PlayerPrefs.HasKey ("Total_Cash")) {
			// Players begin with 1000 cash; an existing balance is left untouched because the key
			// already exists.
			PlayerPrefs.SetInt("Total_Cash", 1000);
		}

		// data loads after updations 

		if (!PlayerPrefs.HasKey ("burgerUpdateNo_first")) {
			// Burger, tikki, hotdog and sausage update levels start at 1, while tomato, lattuce,
			// ketchup, fry and drink start at 0.
			PlayerPrefs.SetInt("burgerUpdateNo_first", 1);
		}

		if (!PlayerPrefs.HasKey ("tikkiUpdateNo_first")) {
			PlayerPrefs.SetInt("tikkiUpdateNo_first", 1);
		}

		if (!PlayerPrefs.HasKey ("tomatoUpdateNo_first")) {
			PlayerPrefs.SetInt("tomatoUpdateNo_first", 0);
		}

		if (!PlayerPrefs.HasKey ("lattuceUpdateNo_first")) {
			PlayerPrefs.SetInt("lattuceUpdateNo_first", 0);
		}
				
		if (!PlayerPrefs.HasKey ("hotdogUpdateNo_first")) {
			PlayerPrefs.SetInt("hotdogUpdateNo_first", 1);
		}

		if (!PlayerPrefs.HasKey ("sausageUpdateNo_first")) {
			PlayerPrefs.SetInt("sausageUpdateNo_first", 1);
		}

		if (!PlayerPrefs.HasKey ("ketchupUpdateNo_first")) {
			PlayerPrefs.SetInt("ketchupUpdateNo_first", 0);
		}

		if (!PlayerPrefs.HasKey ("fryUpdateNo_first")) {
			PlayerPrefs.SetInt("fryUpdateNo_first", 0);
		}

		if (!PlayerPrefs.HasKey ("drinkUpdateNo_first")) {
			PlayerPrefs.SetInt("drinkUpdateNo_first", 0);
		}

		// cupcake update keys
		if (!PlayerPrefs.HasKey ("cupcake1UpdateNo_first")) {
			// Both cupcake update levels start at 0, matching the unbought cupcake flags further
			// down.
			PlayerPrefs.SetInt("cupcake1UpdateNo_first", 0);
		}

		if (!PlayerPrefs.HasKey ("cupcake2UpdateNo_first")) {
			PlayerPrefs.SetInt("cupcake2UpdateNo_first", 0);
		}
		// ends

		if (!PlayerPrefs.HasKey ("TikkiPanUpgradeNo_first")) {
			// The tikki and sausage pans start at upgrade level 1, while the drink and fry
			// machines start at 0.
			PlayerPrefs.SetInt("TikkiPanUpgradeNo_first", 1);
		}

		// default data loads

		if (!PlayerPrefs.HasKey ("sasPanUpgradeNo_first")) {
			PlayerPrefs.SetInt("sasPanUpgradeNo_first", 1);
		}

		if (!PlayerPrefs.HasKey ("drinkMachineUpgradeNo_first")) {
			PlayerPrefs.SetInt("drinkMachineUpgradeNo_first", 0);
		}

		if (!PlayerPrefs.HasKey ("fryMachineUpgradeNo_first")) {
			PlayerPrefs.SetInt("fryMachineUpgradeNo_first", 0);
		}
		
		// The tikki pan starts with one pan, a making time of 7 and a burn time of 8, one unit
		// after the making time; the sausage pan uses the same numbers.
		if (!PlayerPrefs.HasKey ("TikkiPanCount_first")) {
			PlayerPrefs.SetInt("TikkiPanCount_first", 1);
		}

		if (!PlayerPrefs.HasKey ("TikkiMakingTime_first")) {
			PlayerPrefs.SetInt("TikkiMakingTime_first", 7);
		}

		if (!PlayerPrefs.HasKey ("TikkiBurnTime_first")) {
			PlayerPrefs.SetInt("TikkiBurnTime_first", 8);
		}

		if (!PlayerPrefs.HasKey ("SauPanCount_first")) {
			PlayerPrefs.SetInt("SauPanCount_first", 1);
		}

		if (!PlayerPrefs.HasKey ("SasMakingTime_first")) {
			PlayerPrefs.SetInt("SasMakingTime_first", 7);
		}

		if (!PlayerPrefs.HasKey ("SasBurnTime_first")) {
			PlayerPrefs.SetInt("SasBurnTime_first", 8);
		}
		
		if (!PlayerPrefs.HasKey ("BurgerPlaceCount_first")) {
			PlayerPrefs.SetInt("BurgerPlaceCount_first", 1);
		}

		if (!PlayerPrefs.HasKey ("SausagePlaceCount_first")) {
			PlayerPrefs.SetInt("SausagePlaceCount_first", 1);
		}

		// Drink machine and fry counts start at 0, yet their making times are still seeded with 7.
		if (!PlayerPrefs.HasKey ("DrinkMachineCount_first")) {
			PlayerPrefs.SetInt("DrinkMachineCount_first", 0);
		}

		if (!PlayerPrefs.HasKey ("DrinkMakingTime_first")) {
			PlayerPrefs.SetInt("DrinkMakingTime_first", 7);
		}

		if (!PlayerPrefs.HasKey ("FryCount_first")) {
			PlayerPrefs.SetInt("FryCount_first", 0);
		}

		if (!PlayerPrefs.HasKey ("FryMakingTime_first")) {
			PlayerPrefs.SetInt("FryMakingTime_first", 7);
		}
		// default data loads ends

		// levelSelector2's default data saved
		if (!PlayerPrefs.HasKey ("isTomatoBought")) {
			// Purchase flags are stored as ints, 0 meaning not yet bought.
			PlayerPrefs.SetInt("isTomatoBought",0);
		}
		
		if (!PlayerPrefs.HasKey ("isLattuceBought")) {
			PlayerPrefs.SetInt("isLattuceBought",0);
		}
		
		if (!PlayerPrefs.HasKey ("isSauceBought")) {
			PlayerPrefs.SetInt("isSauceBought",0);
		}
		
		if (!PlayerPrefs.HasKey ("isCupcake1Bought")) {
			PlayerPrefs.SetInt("isCupcake1Bought",0);
		}
		
		if (!PlayerPrefs.HasKey ("isCupcake2Bought")) {
			PlayerPrefs.SetInt("isCupcake2Bought",0);
		}
		
		if (!PlayerPrefs.HasKey ("cupcake1_count")) {
			// Each cupcake starts with a stock of 10 even though neither cupcake is bought yet.
			PlayerPrefs.SetInt("cupcake1_count",10);
		}
		
		if (!PlayerPrefs.HasKey ("cupcake2_count")) {
			PlayerPrefs.SetInt("cupcake2_count",10);
		}
		// levelSelector2's default data saved ends

		// music on or off
		if (!PlayerPrefs.HasKey ("music_on")) {
			// Music and sound both default to on (1).
			PlayerPrefs.SetInt("music_on", 1);
		}

		// sound on or off
		if (!PlayerPrefs.HasKey ("sound_on")) {
			PlayerPrefs.SetInt("sound_on", 1);
		}

		// new item string
		if (!PlayerPrefs.HasKey ("newItemString")) {
			// The new-item string starts empty.
			PlayerPrefs.SetString ("newItemString", string.Empty);
		}
	}
}

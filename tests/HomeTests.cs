/*
 * Drives the home scene through the Game helper and the Commands console, then checks saved
 * preferences and the labels and objects found by scene path. Each case builds a fresh Game, which
 * resets shared statics and starts on an in-memory save with the tutorial marked done. The first
 * case instead starts Commands on a temp file, so a second start can reread what the first one
 * wrote. Purchases are "press" lines naming the handler object, method and button, and later
 * assertions depend on the cash left by earlier steps.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The home scene: first launch, loading screen, store, coin packs and cupcake refill.</summary>
public class HomeTests
{
	[Fact]
	public void FirstLaunchWritesEveryDefaultOnceAndASecondStartChangesNothing()
	{
		// GetTempFileName creates the file, so deleting it leaves a path with no save behind it
		// and Start sees a first launch.
		string file = Path.GetTempFileName();
		File.Delete(file);
		try
		{
			Commands.Out = new StringWriter();
			Commands.Start(file);
			// One host frame runs the startup scripts, so the defaults exist before they are read.
			Host.Step(Host.frame);
			Assert.Equal(1000, PlayerPrefs.GetInt("Total_Cash"));
			Assert.True(PlayerPrefsX.GetBool("isTuotialActive"));
			Assert.Equal(1, PlayerPrefs.GetInt("burgerUpdateNo_first"));
			Assert.Equal(0, PlayerPrefs.GetInt("tomatoUpdateNo_first"));
			Assert.Equal(7, PlayerPrefs.GetInt("TikkiMakingTime_first"));
			Assert.Equal(10, PlayerPrefs.GetInt("cupcake1_count"));
			Assert.Equal(1, PlayerPrefs.GetInt("music_on"));
			// Changing cash before the second start shows that defaults never overwrite a saved
			// value: 250 must survive.
			PlayerPrefs.SetInt("Total_Cash", 250);
			Commands.Start(file);
			Host.Step(Host.frame);
			Assert.Equal(250, PlayerPrefs.GetInt("Total_Cash"));
			// A fixed key count after both starts shows that the second start added no keys.
			Assert.Equal(41, PlayerPrefs.All.Count);
		}
		finally { File.Delete(file); }
	}

	[Fact]
	public void LoadingScreenShowsAtStartThenHidesOrLoadsThePendingScene()
	{
		Game g = new Game();
		Assert.Equal("home", Host.currentScene);
		Assert.False(g.Find("Engine/LoadingScreen").activeSelf);
		Engine engine = g.Get<Engine>("Engine");
		// Turning the screen on by hand with a pending nextLevel must, within 0.1 s, load that
		// scene, clear nextLevel to empty and hide the screen again.
		engine.loadingScr.SetActive(true);
		g.Get<loadingScreenHandling>("Engine/LoadingScreen/barbase").nextLevel = "PlayMode";
		g.Do("wait 0.1");
		Assert.Equal("PlayMode", Host.currentScene);
		Assert.Equal(string.Empty, g.Get<loadingScreenHandling>("Engine/LoadingScreen/barbase").nextLevel);
		Assert.False(g.Find("Engine/LoadingScreen").activeSelf);
	}

	[Fact]
	public void StoreDrawsRowsBuysWithCoinsAndSendsToCoinPacksWithout()
	{
		Game g = new Game();
		g.Do("open Store");
		Assert.Equal("1000", g.Text("Store/coin_lbl"));
		Assert.True(g.Find("Store/FoodTab/food_items/3_tomato/lock").activeSelf);
		Assert.Equal("1200", g.Text("Store/FoodTab/food_items/3_tomato/buyBtn/amount"));
		Assert.Equal("1000", g.Text("Store/FoodTab/food_items/1_burger/button/amount"));
		Assert.Equal(5, home.totalUpgradabale_items);

		// Worked example: 1000 coins buy the burger upgrade priced 1000, leaving 0; the level goes
		// from 1 to 2, the price becomes 3000 and only the second of three icons shows.
		g.Do("press Store fooditems_btn Store/FoodTab/food_items/1_burger/button");
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(2, PlayerPrefs.GetInt("burgerUpdateNo_first"));
		Assert.Equal("3000", g.Text("Store/FoodTab/food_items/1_burger/button/amount"));
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(i => g.Find("Store/FoodTab/food_items/1_burger/icon" + i).activeSelf));
		Assert.Equal("0", g.Text("Store/coin_lbl"));

		// With 0 coins the tikki row fails: a "Not enough Coins" fly-in appears, the piggy tab
		// slides to x 0 and the food tab hides; the fly-in is gone 2 s later.
		g.Do("press Store fooditems_btn Store/FoodTab/food_items/2_tikki/button", "wait 0.3");
		Assert.Equal("Not enough Coins", g.Text("Panel_Dialog/TextFlyZone(Clone)/Title"));
		Assert.Equal(0f, g.Find("Store/PiggyTab/piggy_items").transform.localPosition.x);
		Assert.False(g.Find("Store/FoodTab").activeSelf);
		g.Do("wait 2");
		Assert.Null(g.Find("Panel_Dialog/TextFlyZone(Clone)"));

		// Three buys from 5000 cost 1200 + 1200 + 2000, leaving 600, and each sets its bought or
		// count key and its upgrade level to 1.
		PlayerPrefs.SetInt("Total_Cash", 5000);
		g.Do("press Store buyTomato Store/FoodTab/food_items/3_tomato/buyBtn",
			"press Store machineitems_btn Store/MachineTab/machine_items/7_fryerCount/button",
			"press Store machineitems_btn Store/MachineTab/machine_items/10_coffeeMachineCount/button");
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { "isTomatoBought", "tomatoUpdateNo_first", "FryCount_first", "fryMachineUpgradeNo_first", "DrinkMachineCount_first", "drinkMachineUpgradeNo_first" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(5000 - 1200 - 1200 - 2000, PlayerPrefs.GetInt("Total_Cash"));
		Assert.False(g.Find("Store/FoodTab/food_items/3_tomato/lock").activeSelf);

		// Switching tabs slides machine items to x 0 and food items to -900, and fires the Pressed
		// trigger.
		g.Do("press Store machine_btn_fn Store/machine_btn", "wait 0.3");
		Assert.Equal(0f, g.Find("Store/MachineTab/machine_items").transform.localPosition.x);
		Assert.Equal(-900f, g.Find("Store/FoodTab/food_items").transform.localPosition.x);
		Assert.Equal("Pressed", g.Get<Animator>("Store/machine_btn").trigger);

		// burger and burger places at level 2: each affordable row counts once
		PlayerPrefs.SetInt("BurgerPlaceCount_first", 2);
		PlayerPrefs.SetInt("Total_Cash", 5000);
		// Reopening recounts the rows with the new cash and place count.
		g.Do("close Store", "open Store");
		Assert.Equal(15, home.totalUpgradabale_items);
	}

	[Fact]
	public void CoinPackIsAnsweredUnpaidAndOnlyATestPaymentCreditsItOnce()
	{
		Game g = new Game();
		// The first press sends ItemsData[1] to GoogleIAB, which answers unpaid unless answerPaid
		// is set, so cash stays 1000.
		g.Do("open Store", "press Store piggyitems_btn Store/PiggyTab/piggy_items/2_pack/button");
		Assert.Equal(StoreManagerScript.ItemsData[1], Prime31.GoogleIAB.requests.Last());
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Cash"));
		try
		{
			// answerPaid is static, so finally resets it for the cases that follow.
			Prime31.GoogleIAB.answerPaid = true;
			g.Do("press Store piggyitems_btn Store/PiggyTab/piggy_items/2_pack/button");
		}
		finally { Prime31.GoogleIAB.answerPaid = false; }
		// A paid answer adds PackCoins[1] exactly once and updates the label.
		Assert.Equal(1000 + StoreManagerScript.PackCoins[1], PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal((1000 + StoreManagerScript.PackCoins[1]).ToString(), g.Text("Store/coin_lbl"));
		Assert.False(StoreManagerScript.isOnceUpdateValue);
	}

	[Fact]
	public void CupcakeRefillShowsItsPriceAndBuysTenWhenAffordable()
	{
		Game g = new Game();
		// The price is drawn as digit sprites: 100 reads digit1, digit0, digit0, with the fourth
		// digit hidden.
		Assert.Equal(new[] { "digit1", "digit0", "digit0" }, Enumerable.Range(1, 3).Select(i => g.Get<SpriteRenderer>("CupcakeRefill/refill_btn_1/digit" + i).sprite.name));
		Assert.False(g.Find("CupcakeRefill/refill_btn_1/digit4").activeSelf);
		// With 1000 coins the tap adds ten cupcakes (10 to 20) and costs 100.
		g.Do("tap CupcakeRefill/refill_btn_1");
		Assert.Equal(20, PlayerPrefs.GetInt("cupcake1_count"));
		Assert.Equal(900, PlayerPrefs.GetInt("Total_Cash"));
		// With 150 coins the second refill is not bought: its count stays 10 and a fly-in shows.
		PlayerPrefs.SetInt("Total_Cash", 150);
		g.Do("tap CupcakeRefill/refill_btn_2", "wait 0.3");
		Assert.Equal(10, PlayerPrefs.GetInt("cupcake2_count"));
		Assert.Equal("Not enough coins.", g.Text("Panel_Dialog/TextFlyZone(Clone)/Title"));
	}
}

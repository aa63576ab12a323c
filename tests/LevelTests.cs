/*
 * Plays offline levels through the Game helper. "level n" sets a level up with time frozen, the
 * start button unfreezes it, and "wait" advances the game clock, so every duration here is in game
 * seconds. Game finds the items customers want, makes burgers and hotdogs by tapping, and Bot
 * plays a whole level. Checks read scene objects by path and the statics of DataEntry, home and
 * GameUIHandling, which outlive scenes; each case starts from a new Game that resets some of them.
 * Which customers come and what they order depends on the seed given to Game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>An offline level, from setup to level over.</summary>
public class LevelTests
{
	[Fact]
	public void LevelSetupShowsTheTargetPanelAndDressesTheKitchenWhilePlayIsFrozen()
	{
		// Level 2 with two tikki pans at upgrade 2: setup resets serverdCustomer from 3 to 0,
		// shows 6 customers, 45 time and 45 coins, keeps timeScale at 0, activates only pans 1 and
		// 2 with the upgrade-2 sprite, and lowers the making time from the first-launch 7 to 6.
		Game g = new Game();
		PlayerPrefs.SetInt("TikkiPanCount_first", 2);
		PlayerPrefs.SetInt("TikkiPanUpgradeNo_first", 2);
		DataEntry.serverdCustomer = 3;
		g.Do("level 2");
		Assert.Equal(0, DataEntry.serverdCustomer);
		Assert.Equal("Level 2", g.Text("UI Root/target_panel/prompt/Ribbon/level_no"));
		Assert.Equal(new[] { "6", "45", "45" }, new[] { "Customer/customer_lbl", "Timer/time_lbl", "Coins/coin_lbl" }.Select(p => g.Text("UI Root/target_panel/prompt/" + p)));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { true, true, false }, Enumerable.Range(1, 3).Select(i => g.Find("kitchen/tikkiPans/tikkiPan" + i).activeSelf));
		Assert.Equal("tikkiPanUpgrade2", g.Get<SpriteRenderer>("kitchen/tikkiPans/tikkiPan1").sprite.name);
		Assert.Equal(6, PlayerPrefs.GetInt("TikkiMakingTime_first"));
		// Fryer and tomato stay hidden because neither is bought on this save.
		Assert.False(g.Find("kitchen/fryer").activeSelf);
		Assert.False(g.Find("kitchen/tomato").activeSelf);
		DataEntry de = g.Get<DataEntry>("PlayMode");
		// Nine items across six customers' orders.
		Assert.Equal(9, de.customerItemsList.Count);
		Assert.Equal(6, de.customerOrderNoList.Count);
	}

	[Fact]
	public void EveryLevelHasAnOrderForEachCustomerAndTheToppingsItsOrdersNeed()
	{
		Game g = new Game();
		g.Do("level 1");
		DataEntry de = g.Get<DataEntry>("PlayMode");
		for (int level = 1; level <= 51; level++)
		{
			// Both lists are cleared before each call so that each level's counts stand alone.
			de.customerItemsList.Clear();
			de.customerOrderNoList.Clear();
			de.levelDataEntry(level);
			// Rules for all 51 levels: one order count per customer, the order counts sum to the
			// item list's length, and items 2 or 3 appear only when levelItems_topping[0] is 1.
			Assert.Equal(DataEntry.levelTotal_customer, de.customerOrderNoList.Count);
			Assert.True(de.customerOrderNoList.Sum() == de.customerItemsList.Count, "items, level " + level);
			Assert.True(de.levelItems_topping[0] == 1 || !de.customerItemsList.Any(i => i == 2 || i == 3), "tomato, level " + level);
		}
	}

	[Fact]
	public void ClockCountsDownOnceStartedWarnsAtTenAndStopsAtZero()
	{
		Game g = new Game();
		g.Play(1);
		Assert.Equal(1, Time.timeScale);
		// After start the clock reads 00:34, and after 2.1 s it reads 00:32.
		Assert.Equal("00:34", g.Text("UI Root/currentTime_lbl"));
		g.Do("wait 2.1");
		Assert.Equal("00:32", g.Text("UI Root/currentTime_lbl"));
		// After 25.1 s about 9 s remain, so the clock animation and the warning loop must be
		// running; 12 more seconds stop it at 00:00 and set isStopEverything.
		g.Do("wait 23");
		Assert.Equal("clock", g.Get<Animation>("UI Root/time_icon").played);
		Assert.True(g.Get<AudioSource>("SoundManager/TimerRemainingSound").isPlaying);
		g.Do("wait 12");
		Assert.Equal("00:00", g.Text("UI Root/currentTime_lbl"));
		Assert.True(GameUIHandling.isStopEverything);
	}

	[Fact]
	public void CustomersWalkInWithOrdersAndLoseTheirPatience()
	{
		Game g = new Game();
		g.Play(1);
		// Up to 12 s is allowed for the first order to appear.
		Assert.True(g.WaitForOrder(null, 12));
		GameObject customer = Game.Wanted().parent.parent.gameObject;
		CustomerHandling c = customer.GetComponent<CustomerHandling>();
		// The first seven children of Order are not items, so the rest are the ordered items, one
		// or two here.
		int items = c.OrderPrompt.transform.childCount - 7;
		Assert.InRange(items, 1, 2);
		Assert.True(int.Parse(g.Text("UI Root/customer_lbl")) < DataEntry.levelTotal_customer);
		// Patience falls over time: after 8.5 s health is 40 to 70 with the second face, after 8
		// more the third face shows, and after 10 more the customer has timed out or been
		// destroyed, which Unity's == null reports.
		g.Do("wait 8.5");
		Assert.InRange(c.currentHealth, 40, 70);
		Assert.True(c.expression.transform.Find("exp2").gameObject.activeSelf);
		Assert.True(c.OrderPrompt.transform.Find("smile2").gameObject.activeSelf);
		g.Do("wait 8");
		Assert.True(c.expression.transform.Find("exp3").gameObject.activeSelf);
		g.Do("wait 10");
		Assert.True(customer == null || c.isTimeOut);
	}

	[Fact]
	public void PattyCooksThenBurnsAndABurntOneGoesToTheBin()
	{
		Game g = new Game();
		g.Play(1);
		// A raw patty lands on pan 1 with the making sprite; 6.2 s later it is ready, and 7 more
		// burn it and start the smoke.
		g.Do("tap kitchen/raw_tikki");
		GameObject tikki = g.Find("runTimeData/tikki");
		Assert.Equal(g.Find("kitchen/tikkiPans/tikkiPan1").transform.position, tikki.transform.position);
		Assert.Equal("makingImg_new1", tikki.GetComponent<SpriteRenderer>().sprite.name);
		g.Do("wait 6.2");
		Assert.Equal("readyImg_new1", tikki.GetComponent<SpriteRenderer>().sprite.name);
		g.Do("wait 7");
		Assert.Equal("burnImg_new1", tikki.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(tikki.transform.Find("burningSmoke").gameObject.activeSelf);
		// Tapping a burnt patty destroys it and closes the bin, and the freed pan takes a new
		// patty.
		g.Do("tap runTimeData/tikki", "wait 0.3");
		Assert.True(tikki == null);
		Assert.Equal("dusbinClose", g.Get<SpriteRenderer>("Dustbin").sprite.name);
		Assert.Equal("default", g.Get<Animation>("Dustbin").played);
		g.Do("tap kitchen/raw_tikki");
		Assert.NotNull(g.Find("runTimeData/tikki"));
	}

	[Fact]
	public void BunTakesTheFirstFreePlaceAndAReadyPattyMakesABurger()
	{
		Game g = new Game();
		g.Play(1);
		// The second bun tap makes nothing because the single bun place is already Filled.
		g.Do("tap kitchen/burger_bun", "tap kitchen/burger_bun");
		Assert.Single(g.Find("runTimeData").transform.Cast<Transform>());
		Assert.Equal("Filled", g.Find("PlayMode/game_data/BurgerSas_data/burger_bun_place/place1").tag);
		// Make(true) builds burger+tikki with its tikki child shown and the first upgrade sprite;
		// Make(false) builds sausage+sas the same way.
		g.Make(true);
		GameObject burger = g.Find("runTimeData/burger+tikki");
		Assert.True(burger.transform.Find("tikki").gameObject.activeSelf);
		Assert.Equal("burgerTikkiUpdate1", burger.GetComponent<SpriteRenderer>().sprite.name);
		g.Make(false);
		Assert.NotNull(g.Find("runTimeData/sausage+sas"));

		// With two bun places, two buns but one patty give one plain burger and one burger+tikki,
		// which are sorted by name before comparing.
		PlayerPrefs.SetInt("BurgerPlaceCount_first", 2);
		g.Play(1);
		g.Do("tap kitchen/burger_bun", "tap kitchen/burger_bun", "tap kitchen/raw_tikki", "wait 6.2", "tap runTimeData/tikki", "tap runTimeData/tikki", "wait 0.3");
		Assert.Equal(new[] { "burger", "burger+tikki" }, g.Find("runTimeData").transform.Cast<Transform>().Select(t => t.name).OrderBy(n => n));
	}

	[Fact]
	public void FryerFillsThePlacesItsCountAllowsAfterTheMakingTime()
	{
		Game g = new Game();
		PlayerPrefs.SetInt("FryCount_first", 2);
		PlayerPrefs.SetInt("fryMachineUpgradeNo_first", 1);
		g.Play(1);
		// Count 2 and upgrade 1: the tap starts the animation and timer; nothing exists at 5.5 s,
		// and by 6.5 s two fries fill places 1 and 2 while place 3 stays Empty.
		g.Do("tap kitchen/fryer/Fry_maker");
		Assert.True(g.Find("kitchen/fryer/Fry_maker/fry_anim").activeSelf);
		Assert.True(g.Find("kitchen/fryer/Fry_maker/FryDrinkTimer").activeSelf);
		g.Do("wait 5.5");
		Assert.Null(g.Find("runTimeData/fry"));
		g.Do("wait 1");
		Assert.Equal(2, g.Find("runTimeData").transform.Cast<Transform>().Count(t => t.name == "fry"));
		Assert.Equal("Filled", g.Find("PlayMode/game_data/FrenchFry_data/fry_place/place2").tag);
		Assert.Equal("Empty", g.Find("PlayMode/game_data/FrenchFry_data/fry_place/place3").tag);
	}

	[Fact]
	public void DrinkMachineMakesADrinkThatFillsAfterTheMakingTime()
	{
		Game g = new Game();
		PlayerPrefs.SetInt("DrinkMachineCount_first", 1);
		PlayerPrefs.SetInt("drinkMachineUpgradeNo_first", 1);
		// With one drink machine the second stays hidden, and a drink appears within 5.1 s without
		// a tap; it can't be dragged while the fill sound plays, and 6.2 s later it is draggable
		// and full.
		g.Play(16);
		Assert.False(g.Find("kitchen/drink_machine2").activeSelf);
		g.Do("wait 5.1");
		itemsHandling drink = g.Get<itemsHandling>("runTimeData/drink");
		Assert.False(drink.isCanDrag);
		Assert.True(drink.transform.Find("fill_anim").GetComponent<AudioSource>().isPlaying);
		g.Do("wait 6.2");
		Assert.True(drink.isCanDrag);
		Assert.True(drink.transform.Find("fill").gameObject.activeSelf);
	}

	[Fact]
	public void CupcakeWaitsOnItsSpotServingLowersTheCountAndNoneLeftShowsTheCover()
	{
		// Seed 3 fixes the random customers; this case needs one to order cupcake1 within 60 s on
		// level 10.
		Game g = new Game(seed: 3);
		PlayerPrefs.SetInt("isCupcake1Bought", 1);
		PlayerPrefs.SetInt("cupcake1UpdateNo_first", 1);
		PlayerPrefs.SetInt("cupcake1_count", 1);
		// One bought cupcake waits on its Filled spot with the door hidden; serving it drops the
		// count to 0, shows the door and removes the cupcake.
		g.Play(10);
		Assert.Equal("Filled", g.Find("PlayMode/game_data/readyToServe/cupcake1").tag);
		Assert.NotNull(g.Find("cupcake1"));
		Assert.False(g.Find("PlayMode/game_data/readyToServe/cupcake1/door").activeSelf);
		Assert.True(g.WaitForOrder("cupcake1"));
		g.Do("tap cupcake1", "wait 0.6");
		Assert.Equal(0, PlayerPrefs.GetInt("cupcake1_count"));
		Assert.True(g.Find("PlayMode/game_data/readyToServe/cupcake1/door").activeSelf);
		Assert.Null(g.Find("cupcake1"));
	}

	[Fact]
	public void ServedBurgerFliesToTheCustomerAndTheBillPaysItsPrice()
	{
		Game g = new Game();
		g.Play(1);
		g.Make(true);
		// Tapped before anyone wants it, the burger is dropped and stays; the tap after an order
		// appears serves it.
		g.Do("tap runTimeData/burger+tikki", "wait 0.5");
		Assert.True(g.Get<itemsHandling>("runTimeData/burger+tikki").isDropped);
		Assert.True(g.WaitForOrder("burger+tikki"));
		Transform order = Game.Wanted("burger+tikki");
		CustomerHandling customer = order.parent.parent.GetComponent<CustomerHandling>();
		g.Do("tap runTimeData/burger+tikki", "wait 0.6");
		// Serving tags the order "served", hides it, removes the burger and frees bun place 1.
		Assert.Equal("served", order.tag);
		Assert.False(order.gameObject.activeSelf);
		Assert.Null(g.Find("runTimeData/burger+tikki"));
		Assert.Equal("Empty", g.Find("PlayMode/game_data/BurgerSas_data/burger_bun_place/place1").tag);
		GameObject bill = customer.bill_obj;
		Assert.True(bill.activeSelf);
		Assert.Equal(12, bill.GetComponent<onBillClick>().payAmount);
		// The bill's path is built from its parent's name under CustomerGeneration; paying 12
		// moves earnings to 12, cash from 1000 to 1012 and the target label to 12, and hides the
		// bill.
		g.Do("tap " + "PlayMode/CustomerGeneration/" + bill.transform.parent.name + "/bill_amount");
		Assert.Equal(12, DataEntry.levelcurrent_earning);
		Assert.Equal(1012, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("12", g.Text("UI Root/currentTarget_lbl"));
		Assert.False(bill.activeSelf);
	}

	[Fact]
	public void DoubleTapSendsABurgerToTheBinAndFreesItsPlace()
	{
		Game g = new Game();
		g.Play(1);
		// Two quick taps on a plain burger bin it and free its place.
		g.Do("tap kitchen/burger_bun", "tap runTimeData/burger", "tap runTimeData/burger", "wait 0.3");
		Assert.Null(g.Find("runTimeData/burger"));
		Assert.Equal("Empty", g.Find("PlayMode/game_data/BurgerSas_data/burger_bun_place/place1").tag);
		Assert.Equal("dusbinClose", g.Get<SpriteRenderer>("Dustbin").sprite.name);
	}

	[Fact]
	public void WinningSavesStarsUnlocksTheNextLevelAndCountsTheLabelsUp()
	{
		Game g = new Game();
		g.Play(1);
		// Bot plays until the level-over panel shows, and 4 s later its labels have counted up.
		g.Bot();
		Assert.True(g.Find("UI Root/levelOver_panel").activeSelf);
		g.Do("wait 4");
		Assert.Equal("You Win", g.Text("UI Root/levelOver_panel/prompt_offline/Ribbon/level_failed"));
		// Level 1's stars, 1 to 3, must match the filled star count; the saved comma lists must
		// mark level 2 unlocked and start with those stars.
		int stars = home.starLevel_first[0];
		Assert.InRange(stars, 1, 3);
		Assert.Equal(stars, Enumerable.Range(1, 3).Count(i => g.Find("UI Root/levelOver_panel/prompt_offline/star" + i + "/fill").activeSelf));
		Assert.Equal(DataEntry.levelcurrent_earning.ToString(), g.Text("UI Root/levelOver_panel/prompt_offline/lbls/Score/earn_now_lbl"));
		Assert.Equal(DataEntry.serverdCustomer.ToString(), g.Text("UI Root/levelOver_panel/prompt_offline/lbls/Customer/customer_served_lbl"));
		Assert.StartsWith("0,1,", PlayerPrefs.GetString("unlockLevel_first"));
		Assert.StartsWith(stars + ",0", PlayerPrefs.GetString("starLevel_first"));
		Assert.True(g.Find("UI Root/levelOver_panel/prompt_offline/next_btn").activeSelf);
		Assert.False(PlayerPrefsX.GetBool("isTuotialActive"));
	}

	[Fact]
	public void SavedStarsAndUnlocksSurviveARestartAndANewWinAddsToThem()
	{
		string file = System.IO.Path.GetTempFileName();
		System.IO.File.Delete(file);
		try
		{
			Game g = new Game();
			// Switching Commands to the file and starting again rereads the saved values: level 1
			// has 3 stars and level 2 is unlocked.
			Commands.Start(file);
			PlayerPrefsX.SetBool("isTuotialActive", false);
			PlayerPrefsX.SetIntArray("starLevel_first", new[] { 3 }.Concat(new int[50]).ToArray());
			PlayerPrefsX.SetBoolArray("unlockLevel_first", new[] { false, true }.Concat(new bool[49]).ToArray());
			Commands.Start(file);
			g.Play(2);
			// Setting earnings to the target and calling checkForLevelOver ends level 2 as a win
			// without playing it.
			DataEntry.levelcurrent_earning = DataEntry.leveltarget;
			g.Get<GameUIHandling>("UI Root").checkForLevelOver(1);
			g.Do("wait 1");
			// Level 2 gains 1 star next to level 1's 3, and level 3 unlocks.
			Assert.StartsWith("3,1,0", PlayerPrefs.GetString("starLevel_first"));
			Assert.StartsWith("0,1,1,0", PlayerPrefs.GetString("unlockLevel_first"));
		}
		finally { System.IO.File.Delete(file); }
	}

	[Fact]
	public void WinBeforeAnUnlockLevelShowsTheNewItem()
	{
		Game g = new Game();
		g.Play(2);
		DataEntry.levelcurrent_earning = DataEntry.leveltarget;
		g.Get<GameUIHandling>("UI Root").checkForLevelOver(1);
		g.Do("wait 5");
		// Winning level 2 shows item 3 and sets isTomatoBought to 1; OpenItemDisable hides the
		// panel.
		Assert.True(g.Find("UI Root/levelOver_panel/prompt_offline/open_item/3").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("isTomatoBought"));
		g.Do("press \"UI Root\" OpenItemDisable");
		Assert.False(g.Find("UI Root/levelOver_panel/prompt_offline/open_item").activeSelf);
	}

	[Fact]
	public void LosingShowsYouLoseAddsTheTipAndAsksForAnAd()
	{
		Game g = new Game();
		// The ad count is recorded first, since the ad instance outlives a Game.
		int ads = InterstitialAdTest.Instance.shown;
		g.Play(1);
		// 80 s outlasts the clock, so the level is lost: no next button, the time-out sound, one
		// more interstitial, and cash grows by leveltip.
		g.Do("wait 80");
		Assert.True(g.Find("UI Root/levelOver_panel/prompt_offline").activeSelf);
		Assert.Equal("You Lose", g.Text("UI Root/levelOver_panel/prompt_offline/Ribbon/level_failed"));
		Assert.False(g.Find("UI Root/levelOver_panel/prompt_offline/next_btn").activeSelf);
		Assert.Equal("LevelFailedTimeOutSound", g.Get<SoundManager>("SoundManager").effectSource.clip.name);
		Assert.Equal(ads + 1, InterstitialAdTest.Instance.shown);
		Assert.Equal(1000 + DataEntry.leveltip, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void PauseFreezesTheClockAndTheOtherButtonsMoveOn()
	{
		Game g = new Game();
		g.Play(1);
		// 3 s of paused waiting leave the clock at 00:33; after resume, 1.1 s brings it to 00:32.
		g.Do("wait 1.1", "press \"UI Root\" pause_btn \"UI Root/pause_btn\"", "wait 3");
		Assert.Equal("00:33", g.Text("UI Root/currentTime_lbl"));
		Assert.True(g.Find("UI Root/paused_panel").activeSelf);
		g.Do("press \"UI Root\" resume_btn \"UI Root/paused_panel/prompt/resume_btn\"", "wait 1.1");
		Assert.Equal("00:32", g.Text("UI Root/currentTime_lbl"));
		Assert.False(g.Find("UI Root/paused_panel").activeSelf);

		// Pressed twice, CallOut2 ends hidden.
		g.Do("press \"UI Root\" CallOut2", "press \"UI Root\" CallOut2");
		Assert.False(g.Find("UI Root/target_panel/prompt/callout2").activeSelf);
		g.Do("press \"UI Root\" CallOut1");
		Assert.True(g.Find("UI Root/target_panel/prompt/callout1").activeSelf);

		// Restart shows the target panel again with 35; home returns to the home scene.
		g.Do("press \"UI Root\" restart_btn \"UI Root/paused_panel/prompt/restart_btn\"", "wait 1");
		Assert.Equal("35", g.Text("UI Root/target_panel/prompt/Timer/time_lbl"));
		g.Do("press \"UI Root\" home_btn \"UI Root/paused_panel/prompt/home_btn\"", "wait 1.1");
		Assert.Equal("home", Host.currentScene);

		g.Play(1);
		// next_btn selects level 2, sets isFromGamePlay and returns home.
		g.Do("press \"UI Root\" next_btn \"UI Root/levelOver_panel/prompt_offline/next_btn\"", "wait 0.1");
		Assert.Equal(2, levelScreen_first.selectedLevel);
		Assert.True(home.isFromGamePlay);
		Assert.Equal("home", Host.currentScene);
	}

	[Fact]
	public void SoundsFollowTheSoundAndMusicSettingsAndPauseStopsTheLoops()
	{
		Game g = new Game();
		// With sound and music off, a tap plays no effect, no background source exists and the
		// making smoke is silent.
		PlayerPrefs.SetInt("sound_on", 0);
		PlayerPrefs.SetInt("music_on", 0);
		g.Play(1);
		g.Do("tap kitchen/raw_tikki");
		SoundManager sm = g.Get<SoundManager>("SoundManager");
		Assert.False(sm.effectSource.isPlaying);
		Assert.Null(g.Find("SoundManager/InnerBgSound"));
		Assert.False(g.Get<AudioSource>("runTimeData/tikki/makingSmoke").isPlaying);

		PlayerPrefs.SetInt("sound_on", 1);
		PlayerPrefs.SetInt("music_on", 1);
		g.Play(1);
		Assert.True(g.Get<AudioSource>("SoundManager/InnerBgSound").isPlaying);
		g.Do("tap kitchen/raw_tikki");
		Assert.Equal("TableItemTapSound", g.Get<SoundManager>("SoundManager").effectSource.clip.name);
		Assert.True(g.Get<AudioSource>("runTimeData/tikki/makingSmoke").isPlaying);
		// By 25 s the warning loop is playing; pause stops it and the smoke, and resume restarts
		// the warning.
		g.Do("wait 25", "press \"UI Root\" pause_btn \"UI Root/pause_btn\"");
		Assert.False(g.Get<AudioSource>("SoundManager/TimerRemainingSound").isPlaying);
		Assert.False(g.Get<AudioSource>("runTimeData/tikki/makingSmoke").isPlaying);
		g.Do("press \"UI Root\" resume_btn \"UI Root/paused_panel/prompt/resume_btn\"");
		Assert.True(g.Get<AudioSource>("SoundManager/TimerRemainingSound").isPlaying);
	}
}

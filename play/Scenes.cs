/*
 * Builds each scene in code. Register maps "home" and "PlayMode" to builder methods in
 * Host.scenes. Each builder creates root objects, nests children under them by slash paths through
 * Obj, adds the game's components and wires their fields to the objects it has just made. Art,
 * Label, Button and Tappable are thin layers over Obj that add a placeholder sprite, a label or
 * colliders. Templates come from Host.Prefab and are handed to scripts as fields. Placeholders
 * fills the Sprite and AudioClip fields left blank, so it must run after the hand wiring a script
 * needs to keep.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the "home" and "PlayMode" scenes in code, as ../shared/SCENES.md lists them: the objects,
/// names, tags, children, components and wired fields the scripts look up. Art and sound are blank
/// placeholders; prefabs are templates kept outside the scene.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These are the clip names SoundManager looks up for its plain effects; InnerBgSound is also
	/// fetched by name as music.
	/// </summary>
	static readonly string[] effects = { "AddLattuceSound", "AddTomatoSound", "ButtonSound", "CoinCollectSound", "FoodUpgradeSound", "FriesSound", "LevelCompleteSound", "LevelFailedSound", "LevelFailedTimeOutSound", "LevelStartSound", "MultiplayerConnectedSound", "MultiplayerDrawSound", "MultiplayerFailSound", "MultiplayerWinSound", "NewItemUnlockSound", "PromptPopUpSound", "PuddingRefillSound", "ReadySound", "TableItemTapSound", "InnerBgSound", "TimerRemainingSound", "ScoreCount_1" };
	static readonly string[] customerSounds = { "CustomerComeSound", "CustomerImpatientSound", "CustomerAngrySound", "CustomerLeaveSound" };
	/// <summary>
	/// This sets both the number of customer templates (customer1..customer3, CustomerIndex 0..2)
	/// and the suffixes 0..2 on customer sounds, so the two stay in step.
	/// </summary>
	const int customerKinds = 3;

	public static void Register()
	{
		// The keys match the scene names used by Host.Reset("home") in Commands.Start and by the
		// level command's Application.LoadLevel("PlayMode").
		Host.scenes["home"] = Home;
		Host.scenes["PlayMode"] = PlayMode;
	}

	// --- helpers ---

	static GameObject Obj(GameObject parent, string path, bool active = true)
	{
		// Walks the path one part at a time, reusing an existing child of that name and creating
		// only what is missing. Obj(screen, "coins/coin1") therefore extends the coins made before
		// it. With a null parent the first part is always created as a new root.
		GameObject go = parent;
		foreach (string part in path.Split('/'))
		{
			Transform found = go == null ? null : go.transform.Find(part);
			if (found != null) { go = found.gameObject; continue; }
			GameObject made = new GameObject(part);
			if (go != null) made.transform.parent = go.transform;
			go = made;
		}
		// Only the last object's flag is set, even if it already existed. Parts made on the way
		// stay active and parts found on the way keep their flag.
		go.SetActive(active);
		return go;
	}

	static GameObject Art(GameObject parent, string path, bool active = true, int order = 0)
	{
		GameObject go = Obj(parent, path, active);
		SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
		// The placeholder sprite takes the object's name, which show prints as sprite=.
		sr.sprite = new Sprite { name = go.name };
		sr.sortingOrder = order;
		return go;
	}

	static UILabel Label(GameObject parent, string path, string text = "0", bool active = true)
	{
		UILabel l = Obj(parent, path, active).AddComponent<UILabel>();
		l.text = text;
		return l;
	}

	/// <summary>
	/// A button carries the same BoxCollider that Tappable adds, plus Animator and Animation
	/// components.
	/// </summary>
	static GameObject Button(GameObject parent, string path, bool active = true)
	{
		GameObject go = Obj(parent, path, active);
		go.AddComponent<Animator>();
		go.AddComponent<Animation>();
		go.AddComponent<BoxCollider>();
		return go;
	}

	static GameObject Tappable(GameObject go)
	{
		go.AddComponent<BoxCollider>();
		return go;
	}

	static GameObject[] Children(GameObject parent, string prefix, int n, bool art = true)
	{
		// Names run from prefix1 to prefixN; with art false they are plain objects, which Places
		// uses for positions only.
		return Enumerable.Range(1, n).Select(i => art ? Art(parent, prefix + i) : Obj(parent, prefix + i)).ToArray();
	}

	/// <summary>Gives every unset Sprite, Sprite[] and AudioClip field of a script blank placeholders (arrays of three).</summary>
	static T Placeholders<T>(T script)
	{
		// Only public instance fields of the declared type T that are null at the call are filled.
		// Fields wired earlier keep their values, and fields wired later replace the placeholders.
		// A Sprite[] field named icons gets icons1, icons2 and icons3.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(script) == null))
		{
			if (f.FieldType == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
			else if (f.FieldType == typeof(Sprite[])) f.SetValue(script, Enumerable.Range(1, 3).Select(i => new Sprite { name = f.Name + i }).ToArray());
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
		}
		return script;
	}

	static void Sound()
	{
		GameObject go = Obj(null, "SoundManager");
		SoundManager sm = go.AddComponent<SoundManager>();
		sm.effectSource = go.AddComponent<AudioSource>();
		// The list holds 22 effects, then each of the four customer sounds with suffixes 0..2 (12
		// clips), then StarSound0..2, 37 clips in all.
		sm.clips = effects
			.Concat(customerSounds.SelectMany(s => Enumerable.Range(0, customerKinds).Select(i => s + i)))
			.Concat(Enumerable.Range(0, 3).Select(i => "StarSound" + i))
			.Select(n => new AudioClip { name = n }).ToArray();
		// Runs after clips is set, so it fills only the single clip fields such as
		// CoffeeFillSound.
		Placeholders(sm);
	}

	static GameObject TextFlyZone()
	{
		// One shared popup with an empty Title label, handed to the store and to both refill
		// buttons.
		GameObject popup = Host.Prefab("TextFlyZone");
		popup.AddComponent<PopupAchievement>();
		Label(popup, "Title", string.Empty);
		return popup;
	}

	// --- home ---

	static void Home()
	{
		Sound();
		Obj(null, "AllPrefabKeys").AddComponent<AllPrefabKeys>();
		Obj(null, "home").AddComponent<home>();

		GameObject engineObj = Obj(null, "Engine");
		Engine engine = engineObj.AddComponent<Engine>();
		engine.loadingScr = Obj(engineObj, "LoadingScreen", false);
		Obj(engine.loadingScr, "barbase").AddComponent<loadingScreenHandling>();

		GameObject panelDialog = Obj(null, "Panel_Dialog");
		GameObject popup = TextFlyZone();

		makeConnection connection = Obj(null, "makeConnection").AddComponent<makeConnection>();
		// The connecting screen starts hidden, with empty name labels and coin counts of 0.
		GameObject screen = connection.connecingScreen = Obj(null, "ConnectingScreen", false);
		Label(screen, "playerData/name", string.Empty);
		Label(screen, "playerData/coin_amount");
		Label(screen, "enemyData/name", string.Empty);
		Label(screen, "enemyData/coin_amount");
		Label(screen, "connect_lbl", "Connecting...");
		// coins, coin1 and coin2 start inactive. The coin label added next leaves coins inactive,
		// because Obj sets only the last part.
		Obj(screen, "coins", false);
		Obj(screen, "coins/coin1", false);
		Obj(screen, "coins/coin2", false);
		Label(screen, "coins/coin");

		GameObject storeObj = Obj(null, "Store", false);
		storeFirst_panel store = storeObj.AddComponent<storeFirst_panel>();
		// Must run before the rows, because ShopRow reads store.upgradeImg1; ShopSprites, set
		// later, overwrites whatever it filled.
		Placeholders(store);
		store.food_items = Obj(storeObj, "FoodTab/food_items");
		store.machine_items = Obj(storeObj, "MachineTab/machine_items");
		store.piggy_items = Obj(storeObj, "PiggyTab/piggy_items");
		string[] foods = { "burger", "tikki", "tomato", "lattuce", "hotdog", "sausage", "ketchup", "fry", "drink", "cupcake1", "cupcake2" };
		for (int i = 0; i < foods.Length; i++)
		{
			// Rows are named index_name from 1, such as 1_burger up to 11_cupcake2. Indices 2, 3,
			// 6, 9 and 10 (tomato, lattuce, ketchup, cupcake1, cupcake2) also get a buyBtn/amount
			// label.
			GameObject row = Obj(store.food_items, (i + 1) + "_" + foods[i]);
			ShopRow(row, 3, 3, store.upgradeImg1);
			if (i == 2 || i == 3 || i == 6 || i == 9 || i == 10) Label(row, "buyBtn/amount");
		}
		string[] machines = { "burgerPlaceCount", "hotdogPlaceCount", "burgerPanCount", "burgerPanUpgrade", "hotdogPanCount", "hotdogPanUpgrade", "fryerCount", "fryerUpgrade", "coffeeMachineUpgrade", "coffeeMachineCount" };
		for (int i = 0; i < machines.Length; i++)
			ShopRow(Obj(store.machine_items, (i + 1) + "_" + machines[i]), i < 9 ? 3 : 2, i < 9 ? 3 : 2, store.upgradeImg1);
		for (int i = 1; i <= 6; i++)
		{
			Button(store.piggy_items, i + "_pack/button");
			// Pack 1 shows "1000 coins". PiggyLabels below finds these labels again by the same
			// path, so the names must match.
			Label(store.piggy_items, i + "_pack/price", StoreManagerScript.PackCoins[i - 1] + " coins");
		}
		store.total_coin = Label(storeObj, "coin_lbl");
		store.ShopSprites = Enumerable.Range(0, 6).Select(i => new Sprite { name = "ShopSprite" + i }).ToArray();
		store.ShopObjects = new[] { "food_btn", "machine_btn", "piggy_btn" }.Select(n => { GameObject b = Button(storeObj, n); b.AddComponent<UI2DSprite>(); return b; }).ToArray();
		store.TextFlyZone = popup;
		store.Panel_Dialog = panelDialog;
		store.PiggyLabels = Enumerable.Range(1, 6).Select(i => store.piggy_items.transform.Find(i + "_pack/price").GetComponent<UILabel>()).ToArray();

		GameObject refill = Obj(null, "CupcakeRefill");
		for (int k = 1; k <= 2; k++)
		{
			// The k-th refill button refills 100 × k, so 100 and 200.
			GameObject btn = Tappable(Art(refill, "refill_btn_" + k));
			refil_cupcake r = btn.AddComponent<refil_cupcake>();
			r.refilAmount = 100 * k;
			r.Panel_Dialog = panelDialog;
			r.TextFlyZone = popup;
			// The digit sprites are digit0..digit9, so a digit's value indexes its own sprite;
			// NumberObject holds four child slots, digit1..digit4.
			r.NumberImage = Enumerable.Range(0, 10).Select(d => new Sprite { name = "digit" + d }).ToArray();
			r.NumberObject = Children(btn, "digit", 4);
		}
	}

	/// <summary>A store row at level 1: its first icon on, the others off, and every pip empty.</summary>
	static void ShopRow(GameObject row, int pips, int icons, Sprite emptyPip)
	{
		// The amount label sits at button/amount. Pips and icons are numbered from 1, so a
		// three-pip row has upgrade1..upgrade3.
		Obj(row, "lock");
		Label(Button(row, "button"), "amount");
		Obj(row, "upgraded");
		for (int i = 1; i <= pips; i++) Obj(row, "upgrade" + i).AddComponent<UI2DSprite>().sprite2D = emptyPip;
		Obj(row, "description");
		for (int i = 1; i <= icons; i++) Obj(row, "icon" + i, i == 1).AddComponent<UI2DSprite>();
	}

	// --- PlayMode ---

	static void PlayMode()
	{
		Sound();
		Obj(null, "AllPrefabKeys").AddComponent<AllPrefabKeys>();

		GameObject playMode = Obj(null, "PlayMode");
		DataEntry de = playMode.AddComponent<DataEntry>();
		GameObject runTimeData = Obj(null, "runTimeData");
		GameObject kitchen = Obj(null, "kitchen");

		// order icons and items
		string[] orderNames = { "burger+tikki", "burger+tikki+lattuce", "burger+tikki+tomato", "burger+tikki+tomato+lattuce", "drink", "fry", "sausage+sas", "sausage+sas+sauce", "cupcake1", "cupcake2" };
		// Order icons are templates in orderNames order, each tagged "serve" and given a sprite of
		// its own name.
		de.allOrders = orderNames.Select(n => { GameObject o = Host.Prefab(n); o.tag = "serve"; o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = n }; return o; }).ToArray();
		// The one Check template is shared by every item built below.
		GameObject check = Host.Prefab("Check");
		check.AddComponent<SpriteRenderer>();
		// Patties and items sort at 5 and their parts at 6, so parts draw over the item that holds
		// them.
		GameObject tikki = Patty("tikki"), sas = Patty("sas");
		GameObject burger = Item("burger", check, true, "tikki", "tomato", "lattuce");
		GameObject sausage = Item("sausage", check, true, "sas", "sauce");
		// The drink is the only item built with isCanDrag false; it also gets a fill_anim child
		// with an AudioSource.
		GameObject drink = Item("drink", check, false, "fill");
		Obj(drink, "fill_anim").AddComponent<AudioSource>();
		GameObject fry = Item("fry", check, true);
		GameObject cupcake1 = Item("cupcake1", check, true), cupcake2 = Item("cupcake2", check, true);
		GameObject tomatoP = Host.Prefab("tomato"), lattuceP = Host.Prefab("lattuce");
		foreach (GameObject t in new[] { tomatoP, lattuceP })
		{
			// The tomato and lattuce templates are tappable and carry toppingHandling; in the
			// kitchen only the ketchup object gets these.
			Tappable(t).AddComponent<SpriteRenderer>();
			t.AddComponent<toppingHandling>();
		}

		// serving places
		GameObject game = Obj(playMode, "game_data");
		// Each call gives three slots 1.2 apart from the given point; the burger slots sit at x
		// −2, −0.8 and 0.4, y −2.
		GameObject[] burgerPlaces = Places(game, "BurgerSas_data/burger_bun_place", -2, -2);
		GameObject[] sasPlaces = Places(game, "BurgerSas_data/sas_bun_place", 2, -2);
		GameObject[] fryPlaces = Places(game, "FrenchFry_data/fry_place", -2, -3.5f);
		GameObject serve = Obj(game, "readyToServe");
		readyToServeHandling ready = serve.AddComponent<readyToServeHandling>();
		de.cupcake = new GameObject[2];
		for (int k = 1; k <= 2; k++)
		{
			GameObject spot = Art(serve, "cupcake" + k);
			// Cupcake spots start tagged "Empty" like the serving slots, at x 5 and 6, y −3.5,
			// each with a door child.
			spot.tag = "Empty";
			spot.transform.position = new Vector3(4 + k, -3.5f, 0);
			Art(spot, "door");
			de.cupcake[k - 1] = spot;
		}
		ready.cupcake1_p = cupcake1;
		ready.cupcake2_p = cupcake2;
		ready.cupcake_place1 = de.cupcake[0];
		ready.cupcake_place2 = de.cupcake[1];

		// customers
		GameObject[] customers = Enumerable.Range(0, customerKinds).Select(Customer).ToArray();
		GameObject coinCounter = Obj(null, "coin_counter");
		// The coin counter sits at y 30; each customer place's anim_transfer uses it as its end
		// point.
		coinCounter.transform.position = new Vector3(0, 30, 0);
		GameObject generation = Obj(playMode, "CustomerGeneration");
		CustomerGenration cg = generation.AddComponent<CustomerGenration>();
		cg.allCustomers = customers;
		// Only the two offline places go into customer_place; the pair under online is built the
		// same way but wired to nothing here.
		cg.customer_place = new[] { CustomerPlace(generation, "place1", -4, coinCounter), CustomerPlace(generation, "place2", 3, coinCounter) };
		CustomerPlace(generation, "online/place1", -4, coinCounter);
		CustomerPlace(generation, "online/place2", 3, coinCounter);

		// kitchen
		de.tikkkiPan = Children(Obj(kitchen, "tikkiPans"), "tikkiPan", 3);
		de.sasPan = Children(Obj(kitchen, "sasPans"), "sasPan", 3);
		for (int i = 0; i < 3; i++)
		{
			// Pans are spaced 1.5 apart: tikki pans at x −4, −2.5 and −1, sausage pans at 1, 2.5
			// and 4.
			de.tikkkiPan[i].transform.position = new Vector3(-4 + 1.5f * i, 0, 0);
			de.sasPan[i].transform.position = new Vector3(1 + 1.5f * i, 0, 0);
		}
		// Each station gets three target places plus a callback that sets the template it makes;
		// the raw patty stations target the pans.
		de.tikkiRaw = Station(kitchen, "raw_tikki", de.tikkkiPan, s => s.tikki_p = tikki);
		de.sasRaw = Station(kitchen, "raw_sas", de.sasPan, s => s.sas_p = sas);
		de.burgerBun_table = Station(kitchen, "burger_bun", burgerPlaces, s => s.burger_p = burger);
		de.hotdog_table = Station(kitchen, "hotDog_bun", sasPlaces, s => s.sausage_p = sausage);
		GameObject fryer = Art(kitchen, "fryer");
		// Fry_maker is the station, built under the fryer art with a hidden fry_anim audio child;
		// fryMachine holds the fryer, not the station.
		Obj(Station(fryer, "Fry_maker", fryPlaces, s => s.fry_p = fry), "fry_anim", false).AddComponent<AudioSource>();
		de.fryMachine = new[] { fryer };
		de.drinkMachine = new GameObject[2];
		for (int k = 1; k <= 2; k++)
		{
			GameObject spot = Art(kitchen, "drink_place" + k);
			spot.transform.position = new Vector3(6, k - 1, 0);
			// Each drink machine uses one spot for all three of its places, at (6, 0) and (6, 1).
			de.drinkMachine[k - 1] = Station(kitchen, "drink_machine" + k, new[] { spot, spot, spot }, s => s.drink_p = drink);
		}
		de.topping = new[] { Art(kitchen, "tomato"), Art(kitchen, "lattuce"), Art(kitchen, "ketchup") };
		Tappable(de.topping[2]).AddComponent<toppingHandling>();
		de.bugerLock = Children(kitchen, "burgerLock", 3);
		de.hotdogLock = Children(kitchen, "hotdogLock", 3);
		GameObject dustbin = Art(null, "Dustbin");
		dustbin.AddComponent<dustbinHandling>();
		dustbin.AddComponent<Animation>();
		dustbin.transform.position = new Vector3(8, -4, 0);
		de.Dustbin = dustbin;
		// Runs after all the wiring above, so only fields still empty are filled.
		Placeholders(de);

		burgerToppings toppings = Obj(kitchen, "toppings").AddComponent<burgerToppings>();
		toppings.tom_p = tomatoP;
		toppings.lattuce_p = lattuceP;
		// The same kitchen object is both the place and the topping object, for tomato and for
		// lattuce.
		toppings.tomPlace = toppings.tomato = de.topping[0];
		toppings.latPlace = toppings.lattuce = de.topping[1];
		toppings.ketchup = de.topping[2];
		toppings.DE = de;

		// GameUIHandling starts before the opponent's side, which may start the level at once on a rejoin
		GameUIHandling ui = UIRoot(de);

		// the opponent's side
		GameObject enemyObj = Obj(null, "PhotonViewNEnemy");
		sendRPCAndHandleEnemy srpc = enemyObj.AddComponent<sendRPCAndHandleEnemy>();
		// View ID 1 here and 2 on UI Root are the IDs an "opponent rpc" command can name.
		enemyObj.AddComponent<PhotonView>().viewID = 1;
		// The ten templates stand in a fixed order: tikki, sas, burger, sausage, drink, fry,
		// tomato, lattuce, cupcake1, cupcake2.
		srpc.allItems = new[] { tikki, sas, burger, sausage, drink, fry, tomatoP, lattuceP, cupcake1, cupcake2 };
		srpc.allCustomers = customers;
		srpc.otherScore = Label(enemyObj, "otherScore");
		srpc.DE = de;
		GameObject enemyKitchen = Obj(enemyObj, "kitchen");
		// The opponent's kitchen mirrors the local one with plain art objects and no station
		// scripts.
		srpc.tikkkiPan = Children(enemyKitchen, "tikkiPan", 3);
		srpc.sasPan = Children(enemyKitchen, "sasPan", 3);
		srpc.drinkMachine = Children(enemyKitchen, "drink_machine", 2);
		srpc.cupcake = Children(enemyKitchen, "cupcake", 2);
		srpc.topping = new[] { Art(enemyKitchen, "tomato"), Art(enemyKitchen, "lattuce"), Art(enemyKitchen, "ketchup") };
		srpc.bugerLock = Children(enemyKitchen, "burgerLock", 3);
		srpc.hotdogLock = Children(enemyKitchen, "hotdogLock", 3);
		srpc.tikkiRaw = Art(enemyKitchen, "raw_tikki");
		srpc.sasRaw = Art(enemyKitchen, "raw_sas");
		srpc.burgerBun_table = Art(enemyKitchen, "burger_bun");
		srpc.hotdog_table = Art(enemyKitchen, "hotDog_bun");
		srpc.fryerMachine = Art(enemyKitchen, "fryer");
		Art(srpc.fryerMachine, "Fry_maker");
		Art(srpc.fryerMachine, "Fry_maker/fry", false);
		// readyToServeHandling and burgerToppings share one sender, and GUIH points at the ui
		// UIRoot built earlier.
		ready.SRPC = toppings.SRPC = srpc;
		srpc.GUIH = ui;
	}

	static GameObject[] Places(GameObject parent, string path, float x, float y)
	{
		GameObject[] places = Children(Obj(parent, path), "place", 3, false);
		for (int i = 0; i < 3; i++)
		{
			places[i].tag = "Empty";
			places[i].transform.position = new Vector3(x + 1.2f * i, y, 0);
		}
		return places;
	}

	static GameObject Station(GameObject parent, string name, GameObject[] places, System.Action<raw_data> prefab)
	{
		GameObject go = Tappable(Art(parent, name));
		raw_data station = go.AddComponent<raw_data>();
		station.place1 = places[0];
		station.place2 = places[1];
		station.place3 = places[2];
		// The timer starts hidden with its circle art under it; prefab(station) runs last, so the
		// callback only has to set the template field.
		station.FryDrinkTimer = Obj(go, "FryDrinkTimer", false);
		station.CircleofFDTimer = Art(station.FryDrinkTimer, "CircleofFDTimer");
		prefab(station);
		return go;
	}

	static GameObject PrefabArt(string name, int order)
	{
		GameObject p = Host.Prefab(name);
		p.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		// The sprite is named after the template, and sortingOrder is set on that same renderer.
		p.GetComponent<SpriteRenderer>().sortingOrder = order;
		return p;
	}

	static GameObject Patty(string name)
	{
		GameObject p = Tappable(PrefabArt(name, 5));
		p.AddComponent<Animator>();
		// burningSmoke and RedCircle start inactive, while makingSmoke and GreenCircle start
		// active.
		tikkiSas_handling h = Placeholders(p.AddComponent<tikkiSas_handling>());
		h.pickUpLayer = 50;
		Obj(p, "makingSmoke").AddComponent<AudioSource>();
		Obj(p, "burningSmoke", false).AddComponent<AudioSource>();
		h.Timer = Obj(p, "Timer");
		h.GreenCircle = Art(h.Timer, "GreenCircle");
		h.RedCircle = Art(h.Timer, "RedCircle", false);
		return p;
	}

	static GameObject Item(string name, GameObject check, bool ready, params string[] parts)
	{
		GameObject p = Tappable(PrefabArt(name, 5));
		itemsHandling h = p.AddComponent<itemsHandling>();
		h.Check = check;
		h.isCanDrag = ready;
		h.pickUpLayer = 50;
		// Parts become hidden children; burger gets tikki, tomato and lattuce.
		foreach (string part in parts) Art(p, part, false, 6);
		return p;
	}

	static GameObject Customer(int index)
	{
		GameObject p = Tappable(Host.Prefab("customer" + (index + 1)));
		CustomerHandling c = Placeholders(p.AddComponent<CustomerHandling>());
		c.CustomerIndex = index;
		Art(p, "customer/body");
		Art(p, "customer/eye1", true, 1);
		Art(p, "customer/eye2", true, 1);
		Art(p, "customer/shadow");
		GameObject order = c.OrderPrompt = Art(p, "Order");
		Obj(order, "OrderPlace");
		// Only smile1 starts active, and each of the three smiles gets a bg child.
		for (int i = 1; i <= 3; i++) Art(Art(order, "smile" + i, i == 1), "bg");
		c.order_place = Children(order, "place", 3, false).Select(g => g.transform).ToArray();
		// Order slots stack downward in local space: y 1.5, 0.9 and 0.3.
		for (int i = 0; i < 3; i++) c.order_place[i].localPosition = new Vector3(0, 1.5f - 0.6f * i, 0);
		c.expression = Obj(p, "expression");
		// Art creates expN with its face, then the parent's flag is set so that only exp1 shows.
		for (int i = 1; i <= 3; i++) Art(c.expression, "exp" + i + "/face").transform.parent.gameObject.SetActive(i == 1);
		c.bar = Obj(p, "bar");
		return p;
	}

	static GameObject CustomerPlace(GameObject generation, string path, float x, GameObject coinCounter)
	{
		GameObject place = Obj(generation, path);
		// Places sit at y 2.09 and x −4 or 3; the bill and the coin animation start hidden.
		place.transform.position = new Vector3(x, 2.09f, 0);
		GameObject bill = Tappable(Art(place, "bill_amount", false));
		bill.AddComponent<onBillClick>();
		anim_transfer anim = Art(place, "anim", false).AddComponent<anim_transfer>();
		anim.initial_pos = place.transform;
		anim.final_pos = coinCounter.transform;
		return place;
	}

	static GameUIHandling UIRoot(DataEntry de)
	{
		GameObject root = Obj(null, "UI Root");
		GameUIHandling ui = root.AddComponent<GameUIHandling>();
		root.AddComponent<PhotonView>().viewID = 2;
		ui.DE = de;
		ui.target_lbl = Label(root, "target_lbl");
		ui.currentTarget_lbl = Label(root, "currentTarget_lbl");
		ui.currentTime_lbl = Label(root, "currentTime_lbl");
		ui.customer_lbl = Label(root, "customer_lbl");
		ui.currentTarget_Multiple = Label(root, "currentTarget_Multiple");
		ui.coin_icon = Obj(root, "coin_icon");
		ui.coin_icon.AddComponent<Animation>();
		ui.time_icon = Obj(root, "time_icon");
		ui.time_icon.AddComponent<Animation>();
		Button(root, "pause_btn");
		ui.blackscreen = Obj(root, "blackscreen");
		ui.blackscreen_en = Obj(root, "blackscreen_en");

		GameObject target = ui.target_panel = Obj(root, "target_panel");
		Button(target, "prompt");
		Label(target, "prompt/Ribbon/level_no", string.Empty);
		Label(target, "prompt/Customer/customer_lbl");
		Label(target, "prompt/Timer/time_lbl");
		Label(target, "prompt/Coins/coin_lbl");
		Button(target, "prompt/play_btn");
		// Three callouts, callout1..callout3, all hidden.
		ui.TargetCallOut = Enumerable.Range(1, 3).Select(i => Obj(target, "prompt/callout" + i, false)).ToArray();

		GameObject paused = ui.paused_panel = Obj(root, "paused_panel");
		Button(paused, "prompt");
		Button(paused, "prompt/resume_btn");
		Button(paused, "prompt/home_btn");
		Button(paused, "prompt/restart_btn");

		GameObject over = ui.levelOver_panel = Obj(root, "levelOver_panel");
		Obj(over, "black_scr");
		GameObject offline = Button(over, "prompt_offline", false);
		Label(offline, "Ribbon/level_no", string.Empty);
		Label(offline, "Ribbon/level_failed", string.Empty);
		Label(offline, "lbls/Score/earn_now_lbl");
		Label(offline, "lbls/Total/total_earnings_lbl");
		Label(offline, "lbls/Customer/customer_served_lbl");
		Label(offline, "lbls/tip/tip_lbl");
		Button(offline, "home_btn");
		Button(offline, "next_btn");
		Button(offline, "reload_btn");
		// star1..star3 each get a hidden fill.
		for (int i = 1; i <= 3; i++) Obj(offline, "star" + i + "/fill", false);
		Obj(offline, "Particle", false);
		GameObject openItem = Obj(offline, "open_item", false);
		Tappable(Obj(openItem, "bg"));
		// The unlock children are named by level number, and all start hidden.
		foreach (int level in new[] { 3, 7, 10, 16, 22, 25, 30 }) Obj(openItem, level.ToString(), false);
		GameObject online = Obj(over, "prompt_online", false);
		foreach (string side in new[] { "playerData", "enemyData" })
		{
			Label(online, side + "/name", string.Empty);
			Label(online, side + "/coin_bg/coin");
			Obj(online, side + "/crown", false);
		}
		Label(online, "bg/winner_coins/coin");
		Obj(online, "bg/winner_coins/coin1", false);
		Obj(online, "bg/winner_coins/coin2", false);
		Button(online, "BackButton", false);

		GameObject tutorial = ui.tutorialPanel = Obj(root, "tutorialPanel");
		// Seventeen steps, tut1..tut17, all inactive; only steps 1, 2, 10 and 11 get a next
		// button.
		for (int i = 1; i <= 17; i++)
		{
			GameObject step = Obj(tutorial, "tut" + i, false);
			if (i == 1 || i == 2 || i == 10 || i == 11) Button(step, "next");
		}
		return ui;
	}
}

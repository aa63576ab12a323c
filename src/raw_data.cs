/*
 * Turns taps on kitchen objects, told apart by name, into spawned items: raw tikki, sas and buns
 * fill one of three places per tap, the fry maker runs a timed batch that then fills empty places
 * with fries, and machine objects keep one drink present. Every spawn is instantiated at a place
 * and parented under runTimeData. Online it is also given a new PhotonView that is reported
 * through sendRPC_data, and scale_obj then pops it. Counts come from PlayerPrefs offline and from
 * DataEntry online. Ring countdowns tick down from 100 every 0.1 s in coroutines, while Update and
 * FixedUpdate write the progress to a _Fill shader value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class raw_data : Photon.MonoBehaviour {
	/// <summary>
	/// Prefabs cloned on taps. burger_p, sausage_p and fry_p reach their spawn methods as
	/// arguments, while tikki_p, sas_p and drink_p are read directly.
	/// </summary>
	public GameObject tikki_p;
	public GameObject sas_p;
	public GameObject burger_p;
	public GameObject sausage_p;

	public GameObject drink_p;
	public GameObject fry_p;
	/// <summary>
	/// The drink spawned by this instance. Unlike the static slots below it belongs to one
	/// instance, and FixedUpdate checks it to respawn the drink once it is destroyed.
	/// </summary>
	private GameObject drink;

	/// <summary>
	/// Three spawn spots. Burger, sausage and fry spawning read and write their tags, "Empty" or
	/// "Filled", as the occupancy state. Tikki and sas spawning use only their positions and parent
	/// scale, and drinks use only place1.
	/// </summary>
	public GameObject place1;
	public GameObject place2;
	public GameObject place3;

	/// <summary>
	/// These are static, so all raw_data instances share them, and a tikki spawned through one
	/// instance blocks that slot for every other. Tikki and sas spawning test these for null, and
	/// online the fry maker tests fry1 to fry3 the same way.
	/// </summary>
	public static GameObject tikki1;
	public static GameObject tikki2;
	public static GameObject tikki3;

	public static GameObject sas1;
	public static GameObject sas2;
	public static GameObject sas3;

	public static GameObject burger1;
	public static GameObject burger2;
	public static GameObject burger3;

	public static GameObject sausage1;
	public static GameObject sausage2;
	public static GameObject sausage3;

	public static GameObject fry1;
	public static GameObject fry2;
	public static GameObject fry3;

	/// <summary>
	/// Parent of every spawned item, found by name in Start.
	/// </summary>
	private Transform runTimeData;
	/// <summary>
	/// Seconds of the current fry batch already passed. startFryMaking advances it, and it is reset
	/// to 0 at batch start and end.
	/// </summary>
	private int count;
	/// <summary>
	/// True while a fry batch runs. OnMouseDown ignores the fry maker until startFryMaking clears
	/// it.
	/// </summary>
	private bool isMaking;

	/// <summary>
	/// Set only online in Start. Every use below sits behind a check that the game is not offline.
	/// </summary>
	private sendRPCAndHandleEnemy SRPC;
	private DataEntry DE;



	//TimerPro
	public GameObject CircleofFDTimer;
	/// <summary>
	/// The ring object shown when a fry or drink countdown starts and hidden when its counter
	/// reaches zero. CircleofFDTimer carries the material whose _Fill is driven.
	/// </summary>
	public GameObject FryDrinkTimer;


	//FryTM
	float Maxtym;
	/// <summary>
	/// Remaining fry ring value, from Maxtym down to zero or slightly below. Update maps it to a
	/// fill between 0 and 1.
	/// </summary>
	float CurrentFryTym;

	/// <summary>
	/// Amount removed per 0.1 s tick. It holds a ratio until Start inverts it.
	/// </summary>
	float MakingFrytym;
	float FryTimerFill;
	float CurrentDrinkTym;
	float MakingDrinktym;
	float DrinkTimerFill;
	int FryTym;

	void Start () {
		isMaking = false;

		Maxtym = 100f;
		CurrentFryTym = Maxtym;
		// The fry countdown starts at Maxtym (100) and loses MakingFrytym every 0.1 s. After the
		// inversion below the step is 10 / (FryMakingTime - 1.5). For a making time of 6.5
		// the step is 2, so the ring empties in 50 ticks, about 5 s.
		MakingFrytym = (PlayerPrefs.GetInt ("FryMakingTime_first") - 1.5f) / 10f;//10 = Max delay
		// Drinks use the same mapping: step = 10 / (DrinkMakingTime - 1.5). With a making time of
		// 4 the step is 4, so the ring empties in 25 ticks, about 2.5 s.
		CurrentDrinkTym = Maxtym;
		MakingDrinktym = (PlayerPrefs.GetInt ("DrinkMakingTime_first") - 1.5f) / 10f;//10 = Max delay
		MakingDrinktym = 1 / MakingDrinktym;

		MakingFrytym = 1 / MakingFrytym;

		// GameObject.Find needs exactly these names in the scene. A missing object makes the
		// .transform or GetComponent call on its result throw here.
		runTimeData = GameObject.Find ("runTimeData").transform;

		DE = GameObject.Find ("PlayMode").GetComponent<DataEntry> ();

		if (!GamePlayHandling.isOfflineMode) {
			SRPC = GameObject.Find ("PhotonViewNEnemy").GetComponent<sendRPCAndHandleEnemy> ();	
		}

		// While this Invoke is pending, the IsInvoking check in FixedUpdate keeps it from spawning
		// a drink, so nothing spawns before the 5 s mark.
		Invoke ("drinkCall", 5f);//delay due to order map
	}

	/// <summary>
	/// Only objects whose name contains "machine" make drinks. Other raw_data instances do nothing
	/// when this fires.
	/// </summary>
	void drinkCall(){
		if (this.name.Contains ("machine")) {
			checkForDrink ();
		}
	}

	void Update () {
		
		// Only the object named exactly "Fry_maker" drives the fry ring and its looping audio.
		if (this.name == "Fry_maker") {

			// The fill grows from 0 to 1 as the countdown falls: CurrentFryTym 40 gives (100 - 40)
			// / 100 = 0.6. Once the value goes below zero, the last fill written stays on the
			// material.
			if (CurrentFryTym>= 0) {
				FryTimerFill = (Maxtym - CurrentFryTym) / Maxtym;
				CircleofFDTimer.GetComponent<Renderer> ().material.SetFloat ("_Fill", FryTimerFill);

			}

			// Each frame this keeps the looping fry sound in step with the pause flag and the
			// music setting. It acts only while fry_anim is active, so it does nothing between
			// batches.
			if (!SoundManager.Static.PauseSound) {

				if (PlayerPrefs.GetInt ("music_on", 1) == 1) {
					if (this.transform.Find ("fry_anim").gameObject.activeSelf && !this.transform.Find ("fry_anim").GetComponent<AudioSource> ().isPlaying) {
						this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Play ();
					}
				} else {
					if (this.transform.Find ("fry_anim").gameObject.activeSelf && this.transform.Find ("fry_anim").GetComponent<AudioSource> ().isPlaying) {
						this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
					}
				}

			} else {
				if (this.transform.Find ("fry_anim").gameObject.activeSelf && this.transform.Find ("fry_anim").GetComponent<AudioSource> ().isPlaying) {
					this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
				}
			}

		}



	}

	/// <summary>
	/// A Unity object reference compares equal to null once it is destroyed, so a drink that has
	/// been taken away is spawned again on the next physics step, once drinkCall has made the first.
	/// </summary>
	void FixedUpdate(){
		
		// The name test uses Contains, so any object with "machine" in its name runs the drink
		// logic.
		if (this.name.Contains ("machine")) {


			if (drink == null && !IsInvoking ("drinkCall")) {
				checkForDrink ();
			}

			// Same fill mapping as the fry ring, evaluated on physics steps.
			if (CurrentDrinkTym >= 0) {
				DrinkTimerFill = (Maxtym - CurrentDrinkTym) / Maxtym;
				CircleofFDTimer.GetComponent<Renderer> ().material.SetFloat ("_Fill", DrinkTimerFill);

			}

		}


	}


	/// <summary>
	/// Taps are dispatched by this object's name, and a name matching no branch does nothing. While
	/// a prompt holds the game, every tap is dropped.
	/// </summary>
	void OnMouseDown(){
		
		if (GameUIHandling.isStopForPromptOnly) {
			return;
		}

		if (this.name == "raw_tikki") {
			checkForRightPlace_tikki ();

			// During the tutorial, tapping the raw tikki moves the panel from step 4 to step 5 and
			// disables its own collider so it cannot be tapped again. A sorting order above 100 is
			// lowered by 100.
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut4").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut5").gameObject.SetActive (true);
                if (GetComponent<SpriteRenderer>().sortingOrder > 100f) GetComponent<SpriteRenderer>().sortingOrder -= 100;
				GetComponent<BoxCollider> ().enabled = false;
			}

		} else if (this.name == "raw_sas") {
			checkForRightPlace_sas ();

			// The same tutorial handling applies for raw sas, moving the panel from step 13 to
			// step 14.
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut13").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut14").gameObject.SetActive (true);
                if (GetComponent<SpriteRenderer>().sortingOrder > 100f) GetComponent<SpriteRenderer>().sortingOrder -= 100;
                GetComponent<BoxCollider> ().enabled = false;
			}

		} else if (this.name == "burger_bun") {
			// Burger and sausage buns fill places by tag, one per tap.
			checkForRightPlace_burger (burger_p, "BurgerPlaceCount_first", "burger");

			// In the tutorial the bun comes first. After it is tapped, its collider is switched
			// off and the raw tikki collider held by DataEntry is switched on, so the taps follow
			// bun then patty.
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut3").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut4").gameObject.SetActive (true);
				GetComponent<BoxCollider> ().enabled = false;
				DE.tikkiRaw.GetComponent<BoxCollider> ().enabled = true;
			}
		} else if (this.name == "hotDog_bun") {
			checkForRightPlace_sausage(sausage_p, "SausagePlaceCount_first", "sausage");

			// The hot dog bun is chained the same way: it unlocks the raw sas collider and
			// advances the panel from step 12 to 13.
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut12").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling>().tutorialPanel.transform.Find ("tut13").gameObject.SetActive (true);
				GetComponent<BoxCollider> ().enabled = false;
				DE.sasRaw.GetComponent<BoxCollider> ().enabled = true;
			}
		}else if (this.name == "Fry_maker" && !isMaking) {
			
			// Whether an empty spot exists among the places allowed by the count. Offline this
			// checks place tags against FryCount_first; online it checks the static fry slots
			// against DataEntry. Example: with a count of 2, place1 filled and place2 empty, the
			// second clause is true. With a count of 1 the same state gives false, since place2 is
			// beyond the count.
			bool condition = false;

			if ((GamePlayHandling.isOfflineMode)) {
				if ((place1.tag == "Empty" && PlayerPrefs.GetInt ("FryCount_first") >= 1)
					||
					((place1.tag == "Empty" || place2.tag == "Empty") && PlayerPrefs.GetInt ("FryCount_first") >= 2)
					||
					((place1.tag == "Empty" || place2.tag == "Empty" || place3.tag == "Empty") && PlayerPrefs.GetInt ("FryCount_first") >= 3)) {
					
					condition = true;
				}
			} else {
				if ((fry1 == null && DE.fryMachineCount_online >= 1)
					||
					((fry1 == null || fry2 == null) && DE.fryMachineCount_online >= 2)
					||
					((fry1 == null || fry2 == null || fry3 == null) && DE.fryMachineCount_online >= 3)) {
					

					condition = true;
				}
			}

			// Both the fry batch and the ring countdown are restarted by name. Going by the check
			// in Update, the ring is drawn only on the object named "Fry_maker".
			if (condition) {
				// isMaking blocks further taps until the batch ends. count restarts at 0 so
				// startFryMaking measures the whole batch.
				isMaking = true;
				count = 0;
				StartCoroutine ("startFryMaking");


				// The ring restarts full. It lasts about FryMakingTime - 1.5 s, while the batch
				// lasts FryMakingTime - 1 s. For a making time of 6 the ring empties near 4.5 s
				// and the fries appear at about 5 s.
				CurrentFryTym = Maxtym;
				StartCoroutine ("MakingFryTymCounter");
				FryDrinkTimer.SetActive (true);

				// The fry_anim child gets the looping fry clip and is activated. From then on
				// Update keeps its playback in line with the pause and music settings.
				this.transform.Find ("fry_anim").GetComponent<AudioSource> ().clip = SoundManager.Static.FriesFrySound;
				this.transform.Find ("fry_anim").GetComponent<AudioSource> ().loop = true;
				this.transform.Find ("fry_anim").gameObject.SetActive (true);


				if (PlayerPrefs.GetInt ("music_on", 1) == 1) {
					this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Play ();
				} else {
					this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
				}

				SoundManager.Static.FriesSoundPlay ();

				if (!GamePlayHandling.isOfflineMode) {

					SRPC.sendFryerAnim (true);
				}
			}

		}
	}

	/// <summary>
	/// Spawns a drink at place1 only when none exists, and restarts the drink ring. Any running
	/// counter chain is stopped by name first, so two chains never subtract from CurrentDrinkTym at
	/// once.
	/// </summary>
	void checkForDrink(){

		if (drink == null) {

			
			CurrentDrinkTym = Maxtym;
			StopCoroutine ("MakingDrinkTymCounter");
			StartCoroutine ("MakingDrinkTymCounter");
			FryDrinkTimer.SetActive (true);


			drink = Instantiate (drink_p);

			drink.transform.position = place1.transform.position;
			drink.transform.parent = runTimeData;
			drink.name = "drink";
            SoundManager.Static.TableItemTapSoundPlay();
            if(!GamePlayHandling.isOfflineMode){

				// Online, the new drink gets a fresh PhotonView. Its view id comes from
				// PhotonNetwork.AllocateViewID, its own transform is the only observed component,
				// and updates are unreliable and carry position only. The id, position and scale
				// then go to sendRPC_data with 5 as the first argument, the value used for drinks.
				drink.AddComponent<PhotonView> ();
				int assetViewID = PhotonNetwork.AllocateViewID ();

				drink.GetComponent<PhotonView> ().viewID = assetViewID;
				drink.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				drink.GetComponent<PhotonView> ().ObservedComponents.Add (drink.transform);
				drink.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				drink.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (5, "drink", assetViewID, drink.transform.position, drink.transform.localScale);

			}

			// The pop animation starts from the drink's current x scale, which is also where it
			// settles.
			StartCoroutine (scale_obj (drink, drink.transform.localScale.x));
		}
	}


	/// <summary>
	/// Fills the first free tikki slot, one per tap, within the pan count. The else-if chain checks
	/// slots in order: slot 2 is tried only while slot 1 holds an item, and slot 3 only while slots
	/// 1 and 2 do. If slot 1 is emptied while slot 2 still exists, the next tap refills slot 1.
	/// With a count of 2 and both slots full, a tap does nothing.
	/// </summary>
	void checkForRightPlace_tikki(){

		int tikkiCount = 0;

		if (GamePlayHandling.isOfflineMode) {
			tikkiCount = PlayerPrefs.GetInt ("TikkiPanCount_first");
		} else {
			tikkiCount = DE.tikkiPanCount_online;
		}


		if (tikki1 == null && tikkiCount >= 1) {
			tikki1 = Instantiate (tikki_p);

			tikki1.transform.position = place1.transform.position;
			// The scale is copied from the place's parent, not from the place itself, unlike
			// burger, sausage and fry spawning.
			tikki1.transform.localScale = place1.transform.parent.transform.localScale;
			// Assigning a parent keeps world scale, so localScale is recomputed relative to
			// runTimeData before scale_obj reads its x.
			tikki1.transform.parent = runTimeData;
			tikki1.name = "tikki";
            SoundManager.Static.TableItemTapSoundPlay();
            // Online registration follows the same steps as for drinks, with 1 as the first
            // argument to sendRPC_data for tikki.
            if (!GamePlayHandling.isOfflineMode) {
				tikki1.AddComponent<PhotonView> ();

				int tikkiAssetViewID = PhotonNetwork.AllocateViewID ();
				tikki1.GetComponent<PhotonView> ().viewID = tikkiAssetViewID;
				tikki1.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				tikki1.GetComponent<PhotonView> ().ObservedComponents.Add (tikki1.transform);
				tikki1.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				tikki1.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (1, "tikki", tikkiAssetViewID, tikki1.transform.position, tikki1.transform.localScale);

			}
			StartCoroutine (scale_obj (tikki1, tikki1.transform.localScale.x));

		} else if (tikki1 != null && tikki2 == null && tikkiCount >= 2) {

			tikki2 = Instantiate (tikki_p);

			tikki2.transform.position = place2.transform.position;
			tikki2.transform.localScale = place2.transform.parent.transform.localScale;
			tikki2.transform.parent = runTimeData;
			tikki2.name = "tikki";
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				tikki2.AddComponent<PhotonView> ();

				int tikkiAssetViewID = PhotonNetwork.AllocateViewID ();
				tikki2.GetComponent<PhotonView> ().viewID = tikkiAssetViewID;
				tikki2.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				tikki2.GetComponent<PhotonView> ().ObservedComponents.Add (tikki2.transform);
				tikki2.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				tikki2.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (1, "tikki", tikkiAssetViewID, tikki2.transform.position, tikki2.transform.localScale);

			}
			StartCoroutine (scale_obj (tikki2, tikki2.transform.localScale.x));

		} else if (tikki1 != null && tikki2 != null && tikki3 == null && tikkiCount >= 3) {

			tikki3 = Instantiate (tikki_p);

			tikki3.transform.position = place3.transform.position;
			tikki3.transform.localScale = place3.transform.parent.transform.localScale;
			tikki3.transform.parent = runTimeData;
			tikki3.name = "tikki";
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				tikki3.AddComponent<PhotonView> ();

				int tikkiAssetViewID = PhotonNetwork.AllocateViewID ();
				tikki3.GetComponent<PhotonView> ().viewID = tikkiAssetViewID;
				tikki3.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				tikki3.GetComponent<PhotonView> ().ObservedComponents.Add (tikki3.transform);
				tikki3.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				tikki3.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (1, "tikki", tikkiAssetViewID, tikki3.transform.position, tikki3.transform.localScale);

			}


			StartCoroutine (scale_obj (tikki3, tikki3.transform.localScale.x));

		}
	}
	/// <summary>
	/// Uses the same slot logic as checkForRightPlace_tikki, for sas items. It reads
	/// SauPanCount_first offline and the sas pan count from DataEntry online, and passes 2 to
	/// sendRPC_data.
	/// </summary>
	void checkForRightPlace_sas(){

		int sasCount = 0;

		if (GamePlayHandling.isOfflineMode) {
			sasCount = PlayerPrefs.GetInt ("SauPanCount_first");
		} else {
			sasCount = DE.sasPanCount_online;
		}


		if (sas1 == null && sasCount >= 1) {
			sas1 = Instantiate (sas_p);

			sas1.transform.position = place1.transform.position;
			sas1.transform.localScale = place1.transform.parent.transform.localScale;
			sas1.transform.parent = runTimeData;
			sas1.name = "sas";
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				sas1.AddComponent<PhotonView> ();

				int sasAssetViewID = PhotonNetwork.AllocateViewID ();
				sas1.GetComponent<PhotonView> ().viewID = sasAssetViewID;
				sas1.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				sas1.GetComponent<PhotonView> ().ObservedComponents.Add (sas1.transform);
				sas1.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				sas1.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (2, "sas", sasAssetViewID, sas1.transform.position, sas1.transform.localScale);

			}
			StartCoroutine (scale_obj (sas1, sas1.transform.localScale.x));

		} else if (sas1 != null && sas2 == null && sasCount >= 2) {

			sas2 = Instantiate (sas_p);

			sas2.transform.position = place2.transform.position;
			sas2.transform.localScale = place2.transform.parent.transform.localScale;
			sas2.transform.parent = runTimeData;
			sas2.name = "sas";
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				sas2.AddComponent<PhotonView> ();

				int sasAssetViewID = PhotonNetwork.AllocateViewID ();
				sas2.GetComponent<PhotonView> ().viewID = sasAssetViewID;
				sas2.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				sas2.GetComponent<PhotonView> ().ObservedComponents.Add (sas2.transform);
				sas2.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				sas2.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (2, "sas", sasAssetViewID, sas2.transform.position, sas2.transform.localScale);

			}

			StartCoroutine (scale_obj (sas2, sas2.transform.localScale.x));

		} else if (sas1 != null && sas2 != null && sas3 == null && sasCount >= 3) {

			sas3 = Instantiate (sas_p);

			sas3.transform.position = place3.transform.position;
			sas3.transform.localScale = place3.transform.parent.transform.localScale;
			sas3.transform.parent = runTimeData;
			sas3.name = "sas";
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {

				sas3.AddComponent<PhotonView> ();

				int sasAssetViewID = PhotonNetwork.AllocateViewID ();
				sas3.GetComponent<PhotonView> ().viewID = sasAssetViewID;
				sas3.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				sas3.GetComponent<PhotonView> ().ObservedComponents.Add (sas3.transform);
				sas3.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				sas3.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (2, "sas", sasAssetViewID, sas3.transform.position, sas3.transform.localScale);
			}


			StartCoroutine (scale_obj (sas3, sas3.transform.localScale.x));

		}
	}
	/// <summary>
	/// Places one item per tap into the first place whose tag is "Empty", within the count. Both
	/// the item and the place are tagged "Filled", PlaceNo records the spot, and this method never
	/// sets a tag back to "Empty". Example: count 3 with place1 filled and place2 empty puts the
	/// item on place2, while count 1 in that state adds nothing. requiredKey is read only offline;
	/// online the count comes from DataEntry.
	/// </summary>
	void checkForRightPlace_burger(GameObject requiredPrefab, string requiredKey, string name){

		int burgerCount = 0;

		if (GamePlayHandling.isOfflineMode) {
			burgerCount = PlayerPrefs.GetInt (requiredKey);
		} else {
			burgerCount = DE.burgerPlaceCount_online;
		}



		if (place1.tag == "Empty" && burgerCount >= 1) {
			burger1 = Instantiate (requiredPrefab);

			burger1.transform.position = place1.transform.position;
			// Here the scale is the place's own localScale.
			burger1.transform.localScale = place1.transform.localScale;
			burger1.transform.parent = runTimeData;
			burger1.name = name;
			burger1.tag = "Filled";
			place1.tag = "Filled";
			burger1.GetComponent<itemsHandling> ().PlaceNo = 1;
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				burger1.AddComponent<PhotonView> ();

				int burgerAssetViewID = PhotonNetwork.AllocateViewID ();
				burger1.GetComponent<PhotonView> ().viewID = burgerAssetViewID;
				burger1.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				burger1.GetComponent<PhotonView> ().ObservedComponents.Add (burger1.transform);
				burger1.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				burger1.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (3, "burger", burgerAssetViewID, burger1.transform.position, burger1.transform.localScale);

			}
			StartCoroutine (scale_obj (burger1, burger1.transform.localScale.x));

		} else if (place1.tag == "Filled" && place2.tag == "Empty" && burgerCount >= 2) {

			burger2 = Instantiate (requiredPrefab);

			burger2.transform.position = place2.transform.position;
			burger2.transform.localScale = place2.transform.localScale;
			burger2.transform.parent = runTimeData;
			burger2.name = name;
			burger2.tag = "Filled";
			place2.tag = "Filled";
			burger2.GetComponent<itemsHandling> ().PlaceNo = 2;
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				burger2.AddComponent<PhotonView> ();

				int burgerAssetViewID = PhotonNetwork.AllocateViewID ();
				burger2.GetComponent<PhotonView> ().viewID = burgerAssetViewID;
				burger2.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				burger2.GetComponent<PhotonView> ().ObservedComponents.Add (burger2.transform);
				burger2.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				burger2.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (3, "burger", burgerAssetViewID, burger2.transform.position, burger2.transform.localScale);

			}

			StartCoroutine (scale_obj (burger2, burger2.transform.localScale.x));

		} else if (place1.tag == "Filled" && place2.tag == "Filled" && place3.tag == "Empty" && burgerCount >= 3) {

			burger3 = Instantiate (requiredPrefab);

			burger3.transform.position = place3.transform.position;
			burger3.transform.localScale = place3.transform.localScale;
			burger3.transform.parent = runTimeData;
			burger3.name = name;
			burger3.tag = "Filled";
			place3.tag = "Filled";
			burger3.GetComponent<itemsHandling> ().PlaceNo = 3;
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				burger3.AddComponent<PhotonView> ();

				int burgerAssetViewID = PhotonNetwork.AllocateViewID ();
				burger3.GetComponent<PhotonView> ().viewID = burgerAssetViewID;
				burger3.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				burger3.GetComponent<PhotonView> ().ObservedComponents.Add (burger3.transform);
				burger3.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				burger3.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (3, "burger", burgerAssetViewID, burger3.transform.position, burger3.transform.localScale);

			}
			StartCoroutine (scale_obj (burger3, burger3.transform.localScale.x));

		}
	}

	/// <summary>
	/// Mirrors checkForRightPlace_burger for hot dog buns, using the hotdog place count online and
	/// 4 as the first argument to sendRPC_data. Burger and sausage spawning both read and write the
	/// same three place tags of this instance.
	/// </summary>
	void checkForRightPlace_sausage(GameObject requiredPrefab, string requiredKey, string name){

		int sausageCount = 0;

		if (GamePlayHandling.isOfflineMode) {
			sausageCount = PlayerPrefs.GetInt (requiredKey);
		} else {
			sausageCount = DE.hotdogPlaceCount_online;
		}


		if (place1.tag == "Empty" && sausageCount >= 1) {
			sausage1 = Instantiate (requiredPrefab);

			sausage1.transform.position = place1.transform.position;
			sausage1.transform.localScale = place1.transform.localScale;
			sausage1.transform.parent = runTimeData;
			sausage1.name = name;
			sausage1.tag = "Filled";
			place1.tag = "Filled";
			sausage1.GetComponent<itemsHandling> ().PlaceNo = 1;
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				sausage1.AddComponent<PhotonView> ();

				int sausageAssetViewID = PhotonNetwork.AllocateViewID ();
				sausage1.GetComponent<PhotonView> ().viewID = sausageAssetViewID;
				sausage1.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				sausage1.GetComponent<PhotonView> ().ObservedComponents.Add (sausage1.transform);
				sausage1.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				sausage1.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (4, "sausage", sausageAssetViewID, sausage1.transform.position, sausage1.transform.localScale);

			}

			StartCoroutine (scale_obj (sausage1, sausage1.transform.localScale.x));

		} else if (place1.tag == "Filled" && place2.tag == "Empty" && sausageCount >= 2) {

			sausage2 = Instantiate (requiredPrefab);

			sausage2.transform.position = place2.transform.position;
			sausage2.transform.localScale = place2.transform.localScale;
			sausage2.transform.parent = runTimeData;
			sausage2.name = name;
			sausage2.tag = "Filled";
			place2.tag = "Filled";
			sausage2.GetComponent<itemsHandling> ().PlaceNo = 2;
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				sausage2.AddComponent<PhotonView> ();

				int sausageAssetViewID = PhotonNetwork.AllocateViewID ();
				sausage2.GetComponent<PhotonView> ().viewID = sausageAssetViewID;
				sausage2.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				sausage2.GetComponent<PhotonView> ().ObservedComponents.Add (sausage2.transform);
				sausage2.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				sausage2.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (4, "sausage", sausageAssetViewID, sausage2.transform.position, sausage2.transform.localScale);

			}


			StartCoroutine (scale_obj (sausage2, sausage2.transform.localScale.x));

		} else if (place1.tag == "Filled" && place2.tag == "Filled" && place3.tag == "Empty" && sausageCount >= 3) {

			sausage3 = Instantiate (requiredPrefab);

			sausage3.transform.position = place3.transform.position;
			sausage3.transform.localScale = place3.transform.localScale;
			sausage3.transform.parent = runTimeData;
			sausage3.name = name;
			sausage3.tag = "Filled";
			place3.tag = "Filled";
			sausage3.GetComponent<itemsHandling> ().PlaceNo = 3;
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				sausage3.AddComponent<PhotonView> ();

				int sausageAssetViewID = PhotonNetwork.AllocateViewID ();
				sausage3.GetComponent<PhotonView> ().viewID = sausageAssetViewID;
				sausage3.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				sausage3.GetComponent<PhotonView> ().ObservedComponents.Add (sausage3.transform);
				sausage3.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				sausage3.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (4, "sausage", sausageAssetViewID, sausage3.transform.position, sausage3.transform.localScale);

			}


			StartCoroutine (scale_obj (sausage3, sausage3.transform.localScale.x));

		}
	}

	/// <summary>
	/// Runs once per second as a self-restarting chain. For a FryMakingTime of 6, count passes 1,
	/// 2, 3 and 4 on the first four ticks, and the fifth tick finds 4 not below 4, so the batch
	/// ends after 5 s. A making time of 2 or less ends on the first tick.
	/// </summary>
	IEnumerator startFryMaking(){

		yield return new WaitForSeconds (1f);
		
		if (count < PlayerPrefs.GetInt ("FryMakingTime_first") - 2) {
			count += 1;

			// The music setting is checked on every tick, so muting mid-batch stops the fry sound
			// on the next tick as well as through Update.
			if (PlayerPrefs.GetInt ("music_on", 1) == 1) {
				this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Play ();
			} else {
				this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
			}

			StartCoroutine ("startFryMaking");

		} else {

			// isMaking is cleared before the fries are spawned, so a tap on the next frame can
			// start another batch if a place is still empty.
			isMaking = false;
			count = 0;
			this.transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
			StopCoroutine ("startFryMaking");
			this.transform.Find ("fry_anim").gameObject.SetActive (false);
			checkForRightPlace_fry (fry_p, "FryCount_first", "fry");

			if (!GamePlayHandling.isOfflineMode) {
				SRPC.sendFryerAnim (false);
			}
		}

	}

	/// <summary>
	/// Unlike the burger and sausage methods, the three checks here are separate ifs, so one
	/// finished batch fills every empty place within the count. Example: count 3 with place1 filled
	/// gives fry2 and fry3 together. Only the place is tagged "Filled"; the fry keeps the prefab's
	/// tag.
	/// </summary>
	void checkForRightPlace_fry(GameObject requiredPrefab, string requiredKey, string name){

		int fryCount = 0;

		if (GamePlayHandling.isOfflineMode) {
			fryCount = PlayerPrefs.GetInt (requiredKey);
		} else {
			fryCount = DE.fryMachineCount_online;
		}


		if (place1.tag == "Empty" && fryCount >= 1) {
			fry1 = Instantiate (requiredPrefab);

			fry1.transform.position = place1.transform.position;
			fry1.transform.localScale = place1.transform.localScale;
			fry1.transform.parent = runTimeData;
			fry1.name = name;
			place1.tag = "Filled";
			fry1.GetComponent<itemsHandling> ().PlaceNo = 1;

			// A stored upgrade number n selects sprite fryUpgrade[n - 1], so 0 keeps the prefab
			// sprite and 2 picks index 1. This offline value is applied in both modes, and online
			// a nonzero upgrade number from DataEntry then replaces it.
			if (PlayerPrefs.GetInt ("fryUpdateNo_first") != 0) {
				fry1.GetComponent<SpriteRenderer> ().sprite = DE.fryUpgrade [PlayerPrefs.GetInt ("fryUpdateNo_first") - 1];
			}
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {

				if(DE.fryUpgradeNo_online != 0){
					fry1.GetComponent<SpriteRenderer> ().sprite = DE.fryUpgrade [DE.fryUpgradeNo_online - 1];
				}

				fry1.AddComponent<PhotonView> ();

				int fryAssetViewID = PhotonNetwork.AllocateViewID ();
				fry1.GetComponent<PhotonView> ().viewID = fryAssetViewID;
				fry1.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				fry1.GetComponent<PhotonView> ().ObservedComponents.Add (fry1.transform);
				fry1.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				fry1.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (6, "fry", fryAssetViewID, fry1.transform.position, fry1.transform.localScale);
				
			}
			StartCoroutine (scale_obj (fry1, fry1.transform.localScale.x));
		}
		if (place2.tag == "Empty" && fryCount >= 2) {
			fry2 = Instantiate (requiredPrefab);

			fry2.transform.position = place2.transform.position;
			fry2.transform.localScale = place2.transform.localScale;
			fry2.transform.parent = runTimeData;
			fry2.name = name;
			place2.tag = "Filled";
			fry2.GetComponent<itemsHandling> ().PlaceNo = 2;

			if (PlayerPrefs.GetInt ("fryUpdateNo_first") != 0) {
				fry2.GetComponent<SpriteRenderer> ().sprite = DE.fryUpgrade [PlayerPrefs.GetInt ("fryUpdateNo_first") - 1];
			}
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				if(DE.fryUpgradeNo_online != 0){
					fry2.GetComponent<SpriteRenderer> ().sprite = DE.fryUpgrade [DE.fryUpgradeNo_online - 1];
				}

				fry2.AddComponent<PhotonView> ();

				int fryAssetViewID = PhotonNetwork.AllocateViewID ();
				fry2.GetComponent<PhotonView> ().viewID = fryAssetViewID;
				fry2.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				fry2.GetComponent<PhotonView> ().ObservedComponents.Add (fry2.transform);
				fry2.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				fry2.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (6, "fry", fryAssetViewID, fry2.transform.position, fry2.transform.localScale);

			}

			StartCoroutine (scale_obj (fry2, fry2.transform.localScale.x));
		}
		if (place3.tag == "Empty" && fryCount >= 3) {
			fry3 = Instantiate (requiredPrefab);

			fry3.transform.position = place3.transform.position;
			fry3.transform.localScale = place3.transform.localScale;
			fry3.transform.parent = runTimeData;
			fry3.name = name;
			place3.tag = "Filled";
			fry3.GetComponent<itemsHandling> ().PlaceNo = 3;

			if (PlayerPrefs.GetInt ("fryUpdateNo_first") != 0) {
				fry3.GetComponent<SpriteRenderer> ().sprite = DE.fryUpgrade [PlayerPrefs.GetInt ("fryUpdateNo_first") - 1];
			}
            SoundManager.Static.TableItemTapSoundPlay();
            if (!GamePlayHandling.isOfflineMode) {
				if(DE.fryUpgradeNo_online != 0){
					fry3.GetComponent<SpriteRenderer> ().sprite = DE.fryUpgrade [DE.fryUpgradeNo_online - 1];
				}

				fry3.AddComponent<PhotonView> ();

				int fryAssetViewID = PhotonNetwork.AllocateViewID ();
				fry3.GetComponent<PhotonView> ().viewID = fryAssetViewID;
				fry3.GetComponent<PhotonView> ().ObservedComponents = new List<Component> ();
				fry3.GetComponent<PhotonView> ().ObservedComponents.Add (fry3.transform);
				fry3.GetComponent<PhotonView> ().synchronization = ViewSynchronization.Unreliable;
				fry3.GetComponent<PhotonView> ().onSerializeTransformOption = OnSerializeTransform.OnlyPosition;

				SRPC.sendRPC_data (6, "fry", fryAssetViewID, fry3.transform.position, fry3.transform.localScale);

			}
			StartCoroutine (scale_obj (fry3, fry3.transform.localScale.x));
		}


	}

	/// <summary>
	/// Pop effect: the scale rises from final_scale in 0.05 steps until it passes final_scale +
	/// 0.2, falls back until it drops below final_scale, then snaps to final_scale. Each step waits
	/// at least one frame. For a final scale of 1 the peak is about 1.2 to 1.25 and the low point
	/// about 0.95. x and y both take the value and z is set to 1, so a non-uniform starting scale
	/// is not kept.
	/// </summary>
	IEnumerator scale_obj(GameObject requiredItem, float final_scale){

		yield return new WaitForSeconds(0.0001f);

		for (float i = final_scale; i <= final_scale + 0.2f;) {
			i = i+0.05f;
			requiredItem.transform.localScale = new Vector3 (i, i, 1);
			yield return new WaitForSeconds(0.001f);
		}

		for (float i = final_scale+0.2f; i >= final_scale;) {
			i = i-0.05f;
			requiredItem.transform.localScale = new Vector3 (i, i, 1);
			yield return new WaitForSeconds(0.001f);
		}
			
		// The snap removes the undershoot left by the falling loop, which ends one step below the
		// target.
		requiredItem.transform.localScale = new Vector3 (final_scale, final_scale, 1);
	}

	/// <summary>
	/// Every 0.1 s this subtracts MakingFrytym and starts itself again while the value is above
	/// zero. The first tick at or below zero hides the ring object and ends the chain. The value
	/// can end slightly negative, which stops Update from writing further fills.
	/// </summary>
	IEnumerator MakingFryTymCounter(){
		
		yield return new WaitForSeconds(0.1f);

		if (CurrentFryTym > 0) {
			CurrentFryTym -= MakingFrytym;
			StartCoroutine ("MakingFryTymCounter");
		} else {
			StopCoroutine ("MakingFryTymCounter");
			FryDrinkTimer.SetActive (false);
		}

	}
	/// <summary>
	/// Drink counterpart of MakingFryTymCounter, stepping by MakingDrinktym. checkForDrink stops
	/// any running chain before it starts a new one.
	/// </summary>
	IEnumerator MakingDrinkTymCounter(){

		yield return new WaitForSeconds(0.1f);

		if (CurrentDrinkTym > 0) {
			CurrentDrinkTym -= MakingDrinktym;
			StartCoroutine ("MakingDrinkTymCounter");
		} else {
			StopCoroutine ("MakingDrinkTymCounter");
			FryDrinkTimer.SetActive (false);
		}

	}
}

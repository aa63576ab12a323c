/*
 * Drives the in-level HUD and the end-of-level flow of a timed level with a coin target and a
 * customer count, for tutorial, offline and online (Photon) play. Start resets the static stop
 * flags, labels and panels, then for the chosen mode freezes time behind a prompt or tutorial
 * screen. startLevel unfreezes time and starts levelTimer, which runs once a second to count
 * DataEntry.level_time down, mirror time and score to the opponent when online, and call
 * checkForLevelOver when online time runs out. checkForLevelOver fills the result panel, then
 * either runs levelcomplete_anim for an offline win, shows the loss state, or runs
 * onlineWinHandling to award coins and leave the room. Button handlers pause, resume, restart, go
 * home or advance a level, mostly by restoring timeScale and loading a scene after a short Invoke
 * delay.
 */
using UnityEngine;
using System.Collections;

public class GameUIHandling : MonoBehaviour {

    #region variables
    /// <summary>
    /// Static, so the flags are shared without a reference and keep their values across scene
    /// loads; Start clears both for that reason. levelTimer only counts down while isStopEverything
    /// is false, and every prompt, pause and result path in this class sets it to true.
    /// </summary>
    public static bool isStopEverything, isStopForPromptOnly;
    /// <summary>
    /// target_lbl shows the coin target; currentTarget_lbl and currentTarget_Multiple both show the
    /// current earning and are always written together.
    /// </summary>
    public UILabel target_lbl, currentTarget_lbl, currentTime_lbl, customer_lbl, currentTarget_Multiple;
    public GameObject levelOver_panel, paused_panel, target_panel, blackscreen, blackscreen_en, tutorialPanel;
    public DataEntry DE;
    public GameObject coin_icon, time_icon;
    /// <summary>
    /// Looked up only in online mode (in Start); levelTimer uses it to send the time and score, so
    /// it stays null offline.
    /// </summary>
    private sendRPCAndHandleEnemy SRPC;
    private PhotonView photonView;

    //target
    public GameObject[] TargetCallOut;

    /// <summary>
    /// Scratch values for levelTimer's mm:ss formatting.
    /// </summary>
    private int mint, sec;
    private string mint_s, sec_s;
    /// <summary>
    /// Online result: 0 before a decision, then 1 for a player win, 2 for a loss and 3 for a draw;
    /// onlineWinHandling uses it to pick the coin payout and the labels to animate.
    /// </summary>
    private int onlineLevelCompleteCondition;
    /// <summary>
    /// True only after an offline win; WaitForHome reads it to move selectedLevel forward before
    /// loading the home scene, then clears it.
    /// </summary>
    private bool levelCompleteForGameComplete;
    /// <summary>
    /// Keeps Customer2_tut from scheduling callAfterwait more than once per scene.
    /// </summary>
    private bool once;
    #endregion

    /// <summary>
    /// Runs once per scene load and puts the level into one of three start states. In tutorial
    /// mode, play is forced offline and three colliders are disabled until the tutorial steps turn
    /// them back on. In offline play, a target prompt appears after a short delay. In online play,
    /// only the black screens are shown. Both non-tutorial states leave timeScale at 0 and the stop
    /// flags set until startLevel is called.
    /// </summary>
    private void Start() {
        
        SoundManager.Static.PauseSound = false;
        DataEntry.leveltip = 0;
        isStopEverything = false;
        isStopForPromptOnly = false;
        currentTarget_lbl.text = "0";
        currentTarget_Multiple.text = "0";
        target_lbl.text = DataEntry.leveltarget.ToString();
        // Unpadded here, unlike levelTimer: a level_time of 125 shows "2:5" until the first tick
        // rewrites it as "02:04".
        currentTime_lbl.text = (DataEntry.level_time / 60).ToString() + ":" + (DataEntry.level_time % 60).ToString();
        customer_lbl.text = DataEntry.levelTotal_customer.ToString();
        blackscreen.SetActive(false);
        blackscreen_en.SetActive(false);
        levelOver_panel.SetActive(false);
        paused_panel.SetActive(false);
        target_panel.SetActive(false);

        // The tutorial keeps timeScale at 1 and the stop flags cleared, so the game runs under the
        // tutorial panels; tutorialHandle controls the pacing.
        if (PlayerPrefsX.GetBool("isTuotialActive")) {//for tutorial mode
            GamePlayHandling.isOfflineMode = true;
            Time.timeScale = 1;
            blackscreen.SetActive(true);
            blackscreen_en.SetActive(true);
            target_panel.SetActive(false);
            DE.hotdog_table.GetComponent<BoxCollider>().enabled = false;
            DE.tikkiRaw.GetComponent<BoxCollider>().enabled = false;
            DE.sasRaw.GetComponent<BoxCollider>().enabled = false;
            tutorialPanel.transform.Find("tut1").gameObject.SetActive(true);
        } else //for playmode
        {
            if (GamePlayHandling.isOfflineMode)
            {//target panel
                isStopEverything = true;
                isStopForPromptOnly = true;
                // The delayed call below is set to use estimated (real) time, so it still fires
                // 0.3 s later even though timeScale is now 0.
                Time.timeScale = 0;
                LeanTween.delayedCall(target_panel.gameObject, 0.3f, () =>
                {
                    target_panel.SetActive(true);
                    TargetCallOut[0].SetActive(false);
                    TargetCallOut[1].SetActive(false);
                    TargetCallOut[2].SetActive(false);
                    blackscreen.SetActive(true);
                    // The prompt shows the level number, customer count, raw time in seconds and
                    // coin target, read from the static DataEntry values set before this scene.
                    target_panel.transform.Find("prompt/Ribbon/level_no").GetComponent<UILabel>().text = "Level " + levelScreen_first.selectedLevel;
                    target_panel.transform.Find("prompt/Customer/customer_lbl").GetComponent<UILabel>().text = DataEntry.levelTotal_customer.ToString();
                    target_panel.transform.Find("prompt/Timer/time_lbl").GetComponent<UILabel>().text = DataEntry.level_time.ToString();
                    target_panel.transform.Find("prompt/Coins/coin_lbl").GetComponent<UILabel>().text = DataEntry.leveltarget.ToString();
                }).setUseEstimatedTime(true);
                //offline mode
                if (GameObject.Find("LoadingScreen") != null)
                {
                    // Hidden once the scene has built its start state, so the player sees the
                    // prompt and not the loading screen.
                    GameObject.Find("LoadingScreen").gameObject.SetActive(false);
                }
            }
            else//online mode
            {
                blackscreen.SetActive(true);
                blackscreen_en.SetActive(true);
                isStopEverything = true;
                isStopForPromptOnly = true;
                Time.timeScale = 0;
                if (GameObject.Find("LoadingScreen") != null) {
                    GameObject.Find("LoadingScreen").gameObject.SetActive(false);
                }
            }
            tutorialPanel.SetActive(false);
        }
        // Photon references are fetched only online; offline code paths never touch SRPC or
        // photonView.
        if (!GamePlayHandling.isOfflineMode)
        {
            SRPC = GameObject.Find("PhotonViewNEnemy").GetComponent<sendRPCAndHandleEnemy>();
            photonView = GetComponent<PhotonView>();
        }
        #region Ad Handle
        InterstitialAdTest.Instance.LoadInterstitial();
        #endregion Ad Handle
    }

    /// <summary>
    /// Online-only watchdog that runs every frame. A forced room join hides the start prompt while
    /// the enabled black screen is off. If the opponent disconnects while play is stopped behind
    /// that black screen, and the level has not already timed out (MaintainDuplicacy), the player
    /// leaves the room and returns to the home scene with isNoUserFound raised.
    /// </summary>
    private void Update() {
        if (!GamePlayHandling.isOfflineMode)
        {
            if (GamePlayHandling.JoinedRoomForceFully && !blackscreen_en.activeSelf)
            {
                target_panel.SetActive(false);
                blackscreen.SetActive(false);
            }
            else if (isStopEverything && Engine.isPlayerDisconnected && blackscreen_en.activeSelf && !Engine.MaintainDuplicacy)
            {
                Engine.isNoUserFound = true ;
                // Cleared before leaving, so the branch runs once rather than on every following
                // frame.
                Engine.isPlayerDisconnected = false;
                PhotonNetwork.LeaveRoom();
                Application.LoadLevel("home");
            }
        }
    }
    /// <summary>
    /// Bound to the start prompt: it restores timeScale and clears the stop flags, then starts the
    /// countdown. Offline, the target panel stays visible so its "Close" animation can play, and
    /// closePanel deactivates it about 1 s later. gg is the pressed button; a null gg or one named
    /// "bg" skips the press animation.
    /// </summary>
    public void startLevel(GameObject gg) {
        SoundManager.Static.ButtonSoundPlay();
        Time.timeScale = 1;
        blackscreen.SetActive(false);
        blackscreen_en.SetActive(false);
        isStopEverything = false;
        isStopForPromptOnly = false;
        if (GamePlayHandling.isOfflineMode)
        {
            target_panel.SetActive(true);
            target_panel.transform.Find("prompt/Ribbon/level_no").GetComponent<UILabel>().text = "Level " + levelScreen_first.selectedLevel;
            TargetCallOut[0].SetActive(false);
            TargetCallOut[1].SetActive(false);
            TargetCallOut[2].SetActive(false);
            target_panel.transform.Find("prompt").GetComponent<Animator>().Play("Close");
            if (gg != null && gg.name != "bg")
                gg.GetComponent<Animator>().SetTrigger("Pressed");
        }
        else {
            target_panel.SetActive(false);
        }
        // The first tick runs at once with a 0 s delay, so level_time drops by one immediately;
        // later ticks use scaled time, which is why timeScale is set to 1 first.
        InvokeRepeating("levelTimer", 0f, 1);
        StartCoroutine(closePanel(target_panel));
        SoundManager.Static.LevelStartSoundPlay();
    }

    /// <summary>
    /// Refreshes both earning labels from DataEntry.levelcurrent_earning and plays the coin icon's
    /// pulse; levelTimer calls it online after reloading the earning from PlayerPrefs.
    /// </summary>
    public void resetCurrentTargetLabel() {
        currentTarget_lbl.text = DataEntry.levelcurrent_earning.ToString();
        coin_icon.GetComponent<Animation>().Play();
        currentTarget_Multiple.text = DataEntry.levelcurrent_earning.ToString();
    }

    /// <summary>
    /// Shows customers already handled: with levelTotal_customer 10 and remainingCustomer 3 the
    /// label reads "7".
    /// </summary>
    public void resetCustomerLabel(int remainingCustomer) {
        customer_lbl.text = (DataEntry.levelTotal_customer - remainingCustomer).ToString();
    }

    /// <summary>
    /// One tick per second from InvokeRepeating. It does nothing while isStopEverything is set, so
    /// pausing or a prompt freezes the clock even if the invoke keeps firing.
    /// </summary>
    private void levelTimer() {
        if (!isStopEverything) {
            DataEntry.level_time--;
            // Example: level_time 65 gives mint 1 and sec 5, padded below to "01:05".
            mint = DataEntry.level_time / 60;
            sec = DataEntry.level_time % 60;

            if (mint < 10) {
                mint_s = "0" + mint;
            }
            else {
                mint_s = mint.ToString();
            }
            if (sec < 10) {
                sec_s = "0" + sec;
            }
            else {
                sec_s = sec.ToString();
            }

            currentTime_lbl.text = mint_s + ":" + sec_s;
            // Online, each tick pushes the remaining time, and the score if one is stored under
            // the "DataEntry.levelcurrent_earning" key, to the opponent through SRPC.
            if (!GamePlayHandling.isOfflineMode)
            {
                SRPC.sendCurrentTime(DataEntry.level_time);
                if (PlayerPrefs.HasKey("DataEntry.levelcurrent_earning"))
                {
                    DataEntry.levelcurrent_earning = PlayerPrefs.GetInt("DataEntry.levelcurrent_earning");
                    // Goes through the GameUIHandling on "UI Root", not this instance, so the
                    // labels on that object are the ones refreshed.
                    GameObject.Find("UI Root").GetComponent<GameUIHandling>().resetCurrentTargetLabel();
                    SRPC.sendCurrentScore(DataEntry.levelcurrent_earning);
                }
            }
            // The warning sound starts exactly once, at 10 seconds left; from 9 to 1 only the
            // clock animation replays each tick.
            if (DataEntry.level_time == 10) {
                time_icon.GetComponent<Animation>().Play("clock");
                SoundManager.DPlayMusicInstance("TimerRemainingSound", true, false, 1, 0);
            }
            else if (DataEntry.level_time > 0 && DataEntry.level_time < 10) {
                time_icon.GetComponent<Animation>().Play("clock");
            }
            // Time out: MaintainDuplicacy is raised first so Update's disconnect branch no longer
            // fires. Only online does this method open the result panel, passing 0 so a loss
            // counts as a time-out; offline it only stops the clock. CancelInvoke ends the
            // repeating tick.
            if (DataEntry.level_time <= 0)
            {
                Engine.MaintainDuplicacy = true;
                isStopEverything = true;
                if (!GamePlayHandling.isOfflineMode)
                {
                    checkForLevelOver(0);
                }
                CancelInvoke("levelTimer");
            }

        }
    }

    //label incrementer during score calculation
    IEnumerator label_increment(int final_amount,UILabel uil) {
        // Counts up in coarse steps toward final_amount, one step per 0.1 s. The loop's own i++
        // adds one on top of each jump, so the effective steps are 1001, 101, 11 and 2. For
        // example, a final_amount of 4 shows 1, 3 and then 5, so the last value shown can be one
        // above the target.
        for (int i = 0; i <= final_amount; i++) {
            if (final_amount - i >= 1000) {
                i += 1000;
            }
            else if (final_amount - i >= 100) {
                i += 100;
            }
            else if (final_amount - i >= 20) {
                i += 10;
            }
            else {
                i++;
            }
            yield return new WaitForSeconds(0.1f);
            uil.text=i.ToString();
        }      
    }

    /// <summary>
    /// Offline win sequence, started by checkForLevelOver after it has written the score, tip,
    /// total and customer labels. It unlocks the next level and saves the star rating, then reveals
    /// the stars, counts up each label in turn, runs the item-unlock check, shows an interstitial
    /// ad and finally reveals the home, next and reload buttons. Its waits use scaled time.
    /// </summary>
    IEnumerator levelcomplete_anim() {

        levelOver_panel.transform.Find("prompt_offline/Ribbon/level_no").GetComponent<UILabel>().text = "Level " + levelScreen_first.selectedLevel;
        levelOver_panel.transform.Find("prompt_offline/Ribbon/level_failed").GetComponent<UILabel>().text = "You Win";
        levelOver_panel.transform.Find("prompt_offline/lbls/Score").gameObject.SetActive(false);
        levelOver_panel.transform.Find("prompt_offline/lbls/Total").gameObject.SetActive(false);
        levelOver_panel.transform.Find("prompt_offline/lbls/Customer").gameObject.SetActive(false);
        levelOver_panel.transform.Find("prompt_offline/lbls/tip").gameObject.SetActive(false);
        levelOver_panel.transform.Find("prompt_offline/home_btn").gameObject.SetActive(false);
        levelOver_panel.transform.Find("prompt_offline/next_btn").gameObject.SetActive(false);
        levelOver_panel.transform.Find("prompt_offline/reload_btn").gameObject.SetActive(false);
        // selectedLevel is 1-based and the unlock array is 0-based, so index selectedLevel is the
        // next level. Level 51 and above unlock nothing.
        if (levelScreen_first.selectedLevel < 51) {
                home.unlockLevel_first[levelScreen_first.selectedLevel] = true;
                PlayerPrefsX.SetBoolArray("unlockLevel_first", home.unlockLevel_first);     
        }
        
        //store the start level
        home.starLevel_first[levelScreen_first.selectedLevel - 1] = 1;
            // Stars from earnings against target: with a target of 100, an earning of 100 to 129
            // gives 1 star, 130 to 149 gives 2, and 150 or more gives 3. The value is written on
            // every win, even if it is lower than a stored one.
            if (DataEntry.levelcurrent_earning >= DataEntry.leveltarget + DataEntry.leveltarget * 0.3f) {
                home.starLevel_first[levelScreen_first.selectedLevel - 1] = 2;
            }
            if (DataEntry.levelcurrent_earning >= DataEntry.leveltarget + DataEntry.leveltarget * 0.5f) {
                home.starLevel_first[levelScreen_first.selectedLevel - 1] = 3;
            }
            PlayerPrefsX.SetIntArray("starLevel_first", home.starLevel_first);


        //animation
        yield return new WaitForSeconds(0.1f);

        // Fills star1 up to starN with a sound index of 0, 1 and 2, so the star count read just
        // above sets how many appear.
        for (int i = 1; i <= home.starLevel_first[levelScreen_first.selectedLevel - 1]; i++) {
            yield return new WaitForSeconds(0.2f);
            levelOver_panel.transform.Find("prompt_offline/star" + i + "/fill").gameObject.SetActive(true);
            SoundManager.Static.StarSoundPlay(i-1);
        }
        yield return new WaitForSeconds(0.2f);
        levelOver_panel.transform.Find("prompt_offline/lbls/Score").gameObject.SetActive(true);
        // Parses the text that checkForLevelOver wrote, so the label must hold a plain integer
        // when this runs or int.Parse throws.
        int final_amount = int.Parse(levelOver_panel.transform.Find("prompt_offline/lbls/Score/earn_now_lbl").GetComponent<UILabel>().text);
     
        // The looping count sound only plays for a non-zero amount, and the matching StopMusic
        // below is guarded the same way.
        if (final_amount > 0) {
            SoundManager.DPlayMusicInstance("ScoreCount_1", true, false, 1, 1);
        }
        // Same stepped count-up as label_increment, but with a 10 threshold and 0.05 s steps. The
        // stepped value can finish beside the exact number, which is why the label is rewritten
        // with the real value after the loop.
        for (int i = 0; i <= final_amount; i++) {
            if (final_amount - i >= 1000) {
                i += 1000;
            }
            else if (final_amount - i >= 100) {
                i += 100;
            }
            else if (final_amount - i >= 10) {
                i += 10;
            }
            else {
                i++;
            }
            yield return new WaitForSeconds(0.05f);
            levelOver_panel.transform.Find("prompt_offline/lbls/Score/earn_now_lbl").GetComponent<UILabel>().text = i.ToString();
        }
       
        levelOver_panel.transform.Find("prompt_offline/lbls/Score/earn_now_lbl").GetComponent<UILabel>().text = DataEntry.levelcurrent_earning.ToString();
        if (final_amount > 0) {
            SoundManager.StopMusic("ScoreCount_1");
        }
        
        yield return new WaitForSeconds(0.05f);
        levelOver_panel.transform.Find("prompt_offline/lbls/tip").gameObject.SetActive(true);
        final_amount = int.Parse(levelOver_panel.transform.Find("prompt_offline/lbls/tip/tip_lbl").GetComponent<UILabel>().text);
        if (final_amount > 0) {
            SoundManager.DPlayMusicInstance("ScoreCount_1", true, false, 1, 1);
        }
        for (int i = 0; i <= final_amount; i++) {
            if (final_amount - i >= 1000) {
                i += 1000;
            }
            else if (final_amount - i >= 100) {
                i += 100;
            }
            else if (final_amount - i >= 10) {
                i += 10;
            }
            else {
                i++;
            }
            yield return new WaitForSeconds(0.05f);
            levelOver_panel.transform.Find("prompt_offline/lbls/tip/tip_lbl").GetComponent<UILabel>().text = i.ToString();
        }
        levelOver_panel.transform.Find("prompt_offline/lbls/tip/tip_lbl").GetComponent<UILabel>().text = DataEntry.leveltip.ToString();
        if (final_amount > 0) {
            SoundManager.StopMusic("ScoreCount_1");
        }

        yield return new WaitForSeconds(0.05f);
        levelOver_panel.transform.Find("prompt_offline/lbls/Total").gameObject.SetActive(true);
        final_amount= int.Parse(levelOver_panel.transform.Find("prompt_offline/lbls/Total/total_earnings_lbl").GetComponent<UILabel>().text);
        if (final_amount > 0) {
            SoundManager.DPlayMusicInstance("ScoreCount_1", true, false, 1, 1);
        }
        for (int i = 0; i <= final_amount; i++) {
            if (final_amount - i >= 1000) {
                i += 1000;
            }
            else if (final_amount - i >= 100) {
                i += 100;
            }
            else if (final_amount - i >= 10) {
                i += 10;
            }
            else {
                i++;
            }
            yield return new WaitForSeconds(0.05f);
            levelOver_panel.transform.Find("prompt_offline/lbls/Total/total_earnings_lbl").GetComponent<UILabel>().text = i.ToString();
        }
        
        // Total is always earning plus tip, matching what checkForLevelOver wrote before the
        // count-up.
        levelOver_panel.transform.Find("prompt_offline/lbls/Total/total_earnings_lbl").GetComponent<UILabel>().text = (DataEntry.levelcurrent_earning + DataEntry.leveltip).ToString();
        if (final_amount > 0) {
            SoundManager.StopMusic("ScoreCount_1");
        }
        
        yield return new WaitForSeconds(0.05f);
        levelOver_panel.transform.Find("prompt_offline/lbls/Customer").gameObject.SetActive(true);
        final_amount = int.Parse(levelOver_panel.transform.Find("prompt_offline/lbls/Customer/customer_served_lbl").GetComponent<UILabel>().text);
        if (final_amount > 0) {
            SoundManager.DPlayMusicInstance("ScoreCount_1", true, false, 1, 1);
        }
        for (int i = 0; i <= final_amount; i++) {
            if (final_amount - i >= 1000) {
                i += 1000;
            }
            else if (final_amount - i >= 100) {
                i += 100;
            }
            else if (final_amount - i >= 10) {
                i += 10;
            }
            else {
                i++;
            }
            yield return new WaitForSeconds(0.05f);
            levelOver_panel.transform.Find("prompt_offline/lbls/Customer/customer_served_lbl").GetComponent<UILabel>().text = i.ToString();
        }
       
        levelOver_panel.transform.Find("prompt_offline/lbls/Customer/customer_served_lbl").GetComponent<UILabel>().text = DataEntry.serverdCustomer.ToString();
        if (final_amount > 0) {
            SoundManager.StopMusic("ScoreCount_1");
        }

        yield return new WaitForSeconds(0.05f);
        //common method
        CompleteCommonMethod();
        #region Ad Handle
        InterstitialAdTest.Instance.ShowInterstitial();
        #endregion Ad Handle
        yield return new WaitForSeconds(0.1f);
        // Below level 51 the home button sits at x 0 and the next button is shown; from level 51
        // on, home moves to x 185 and next stays hidden, since there is no next level to advance
        // to.
        if (levelScreen_first.selectedLevel < 51) {
            levelOver_panel.transform.Find("prompt_offline/home_btn").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_offline/home_btn").gameObject.transform.localPosition = new Vector3(0, -315, 0);
        }
        else {
            levelOver_panel.transform.Find("prompt_offline/home_btn").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_offline/home_btn").gameObject.transform.localPosition = new Vector3(185, -315, 0);
        }
        yield return new WaitForSeconds(0.1f);
        if (levelScreen_first.selectedLevel < 51) {
            levelOver_panel.transform.Find("prompt_offline/next_btn").gameObject.SetActive(true);
        } else {
            levelOver_panel.transform.Find("prompt_offline/next_btn").gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(0.1f);
        levelOver_panel.transform.Find("prompt_offline/reload_btn").gameObject.SetActive(true);
    }


    /// <summary>
    /// Opens the result panel for both modes. FailedIndex 0 means the level timed out, which picks
    /// the time-out loss sound offline; levelTimer passes 0. Offline it writes the labels that
    /// levelcomplete_anim later parses, credits the tip to Total_Cash for wins and losses alike,
    /// and ends tutorial mode. Online it compares scores with GamePlayHandling.otherScore and hands
    /// off to onlineWinHandling.
    /// </summary>
    public void checkForLevelOver(int FailedIndex) {
        levelCompleteForGameComplete = false;
        SoundManager.StopMusic("TimerRemainingSound");
        GameObject runTimeOBj = GameObject.Find("runTimeData");
        if (runTimeOBj != null)
        {
            // Hides the runtime data object if one exists, so it does not show over the result
            // panel.
            runTimeOBj.SetActive(false);
        }
        onlineLevelCompleteCondition = 0;
        isStopEverything = true;
        isStopForPromptOnly = true;
        blackscreen.SetActive(true);
        blackscreen_en.SetActive(true);
        levelOver_panel.SetActive(true);
        if (GamePlayHandling.isOfflineMode) {
            levelOver_panel.transform.Find("prompt_offline").gameObject.SetActive(true);
            // The scale is reset before "Open" plays, so the prompt does not stay at the scale a
            // previous close left it.
            levelOver_panel.transform.Find("prompt_offline").transform.localScale = Vector3.one;
            levelOver_panel.transform.Find("prompt_offline").GetComponent<Animator>().Play("Open");
            levelOver_panel.transform.Find("prompt_offline/Ribbon/level_failed").GetComponent<UILabel>().text = "You Lose";
            levelOver_panel.transform.Find("prompt_offline/Ribbon/level_no").GetComponent<UILabel>().text = "Level " + levelScreen_first.selectedLevel;
            levelOver_panel.transform.Find("prompt_offline/lbls/Score/earn_now_lbl").GetComponent<UILabel>().text = DataEntry.levelcurrent_earning.ToString();
            levelOver_panel.transform.Find("prompt_offline/lbls/Total/total_earnings_lbl").GetComponent<UILabel>().text = (DataEntry.levelcurrent_earning + DataEntry.leveltip).ToString();
            levelOver_panel.transform.Find("prompt_offline/lbls/tip/tip_lbl").GetComponent<UILabel>().text = DataEntry.leveltip.ToString();
            levelOver_panel.transform.Find("prompt_offline/lbls/Customer/customer_served_lbl").GetComponent<UILabel>().text = DataEntry.serverdCustomer.ToString();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + DataEntry.leveltip);//adding tip to total cash

            PlayerPrefsX.SetBool("isTuotialActive", false);
            // An earning equal to the target counts as a win.
            if (DataEntry.levelcurrent_earning >= DataEntry.leveltarget) {
                SoundManager.Static.LevelCompleteSoundPlay();
                levelOver_panel.transform.Find("prompt_offline/Particle").gameObject.SetActive(true);
                levelCompleteForGameComplete = true;
                // Started by name, so it can also be stopped with StopCoroutine by the same name.
                StartCoroutine("levelcomplete_anim");
            }
            else {
                levelCompleteForGameComplete = false;

				if (FailedIndex == 0)
                {
                    SoundManager.Static.LevelFailedTimeOutSoundPlay();
                }
                else
                {
                    SoundManager.Static.LevelFailedSoundPlay();
                }
                for (int i = 1; i <= 3; i++) {
                    levelOver_panel.transform.Find("prompt_offline/star" + i + "/fill").gameObject.SetActive(false);
                }
                levelOver_panel.transform.Find("prompt_offline/Particle").gameObject.SetActive(false);
                levelOver_panel.transform.Find("prompt_offline/next_btn").gameObject.SetActive(false);
                // With the next button hidden on a loss, the home button takes its position.
                levelOver_panel.transform.Find("prompt_offline/home_btn").transform.localPosition = levelOver_panel.transform.Find("prompt_offline/next_btn").transform.localPosition;
                levelOver_panel.transform.Find("prompt_offline/Ribbon/level_failed").gameObject.SetActive(true);
                levelOver_panel.transform.Find("prompt_offline/Ribbon/level_failed").GetComponent<UILabel>().text = "You Lose";
                levelOver_panel.transform.Find("prompt_offline/Ribbon/level_no").gameObject.SetActive(true);
                #region Ad Handle
                InterstitialAdTest.Instance.ShowInterstitial();
                #endregion Ad Handle
            }
        } else {
            levelOver_panel.transform.Find("black_scr").gameObject.SetActive(false);
            levelOver_panel.transform.Find("prompt_online").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_online/playerData/name").GetComponent<UILabel>().text = PlayerPrefs.GetString("PlayerName");
            levelOver_panel.transform.Find("prompt_online/enemyData/name").GetComponent<UILabel>().text = Engine.enemyName;

            levelOver_panel.transform.Find("prompt_online/playerData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            levelOver_panel.transform.Find("prompt_online/enemyData/coin_bg/coin").GetComponent<UILabel>().text = "0";

            // A strictly higher score wins and a strictly lower one loses; equal scores are a draw
            // and leave both crowns hidden.
            if (DataEntry.levelcurrent_earning > GamePlayHandling.otherScore) {
                SoundManager.Static.MultiplayerWinSoundPlay();
                levelOver_panel.transform.Find("prompt_online/playerData/crown").gameObject.SetActive(true);
                onlineLevelCompleteCondition = 1;
            } else if (DataEntry.levelcurrent_earning < GamePlayHandling.otherScore) { 
                SoundManager.Static.MultiplayerFailSoundPlay();
                levelOver_panel.transform.Find("prompt_online/enemyData/crown").gameObject.SetActive(true);
                onlineLevelCompleteCondition = 2;
            }
            else
            {
                SoundManager.Static.MultiplayerDrawSoundPlay();
                onlineLevelCompleteCondition = 3;
            }
            // Set back to 1 because onlineWinHandling and its leaveRoom Invoke wait on scaled
            // time, and Start or pause can have left it at 0.
            Time.timeScale = 1;
            StartCoroutine("onlineWinHandling");
        }
    }

    /// <summary>
    /// Online payout: the coin prize comes from Engine.map_no, from 1000 on map 1 up to 2200 on map
    /// 4. Only a win adds it to Total_Cash; a loss and a draw display amounts without saving
    /// anything. Any other map_no leaves coinwin at 0, so the labels stay at 0.
    /// </summary>
    IEnumerator onlineWinHandling() {
        yield return new WaitForSeconds(0.5f);
        int coinwin = 0;
        switch (Engine.map_no) {
            case 1:
                if (onlineLevelCompleteCondition == 1) {
                    PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + 1000);
                }
                coinwin = 1000;
                break;
            case 2:
                if (onlineLevelCompleteCondition == 1) {
                    PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + 1400);
                    
                }
                coinwin = 1400;
                break;
            case 3:
                if (onlineLevelCompleteCondition == 1) {
                    PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + 1800);
                    
                }
                coinwin = 1800;
                break;
            case 4:
                if (onlineLevelCompleteCondition == 1) {
                    PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + 2200);
                    
                }
                coinwin = 2200;
                break;
        }
        levelOver_panel.transform.Find("prompt_online/bg/winner_coins/coin").GetComponent<UILabel>().text = "0";
        if (onlineLevelCompleteCondition == 1) {
            levelOver_panel.transform.Find("prompt_online/bg/winner_coins/coin1").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_online/enemyData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            levelOver_panel.transform.Find("prompt_online/playerData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            UILabel p_lbl = levelOver_panel.transform.Find("prompt_online/playerData/coin_bg/coin").GetComponent<UILabel>();
            // The loop adds 100 plus its own 1, so the label climbs in steps of 101 (100, 201,
            // 302, ...). It can pass coinwin once before the loop ends, then the exact amount is
            // written after the loop.
            for (int i = 0; i < coinwin; i++) {
                i += 100;
                yield return new WaitForSeconds(0.05f);
                p_lbl.text = i.ToString();
            }
            p_lbl.text = coinwin.ToString();
        }
        else if (onlineLevelCompleteCondition == 2) {
            levelOver_panel.transform.Find("prompt_online/bg/winner_coins/coin2").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_online/enemyData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            levelOver_panel.transform.Find("prompt_online/playerData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            UILabel p_lbl = levelOver_panel.transform.Find("prompt_online/enemyData/coin_bg/coin").GetComponent<UILabel>();
            for (int i = 0; i < coinwin; i++) {
                i += 100;
                yield return new WaitForSeconds(0.05f);
                p_lbl.text = i.ToString();
            }
            p_lbl.text = coinwin.ToString();

        }
        else if (onlineLevelCompleteCondition == 3) {
            levelOver_panel.transform.Find("prompt_online/bg/winner_coins/coin2").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_online/bg/winner_coins/coin1").gameObject.SetActive(true);
            levelOver_panel.transform.Find("prompt_online/enemyData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            levelOver_panel.transform.Find("prompt_online/playerData/coin_bg/coin").GetComponent<UILabel>().text = "0";
            UILabel p_lbl = levelOver_panel.transform.Find("prompt_online/playerData/coin_bg/coin").GetComponent<UILabel>();
            UILabel e_lbl = levelOver_panel.transform.Find("prompt_online/enemyData/coin_bg/coin").GetComponent<UILabel>();
            // On a draw both labels count up to half the prize: map 2's 1400 shows 700 for each
            // player.
            for (int i = 0; i < coinwin / 2; i++) {
                i += 100;
                yield return new WaitForSeconds(0.05f);
                p_lbl.text = i.ToString();
                e_lbl.text = i.ToString();
            }
            p_lbl.text = (coinwin / 2).ToString();
            e_lbl.text = (coinwin / 2).ToString();
        }
        levelOver_panel.transform.Find("prompt_online/BackButton").gameObject.SetActive(true);
        Time.timeScale = 1;
        // Leaves the Photon room 0.1 s after the result is on screen; the BackButton shown above
        // is then the way out of the scene.
        Invoke("leaveRoom", 0.1f);
    }

    /// <summary>
    /// Invoke target from onlineWinHandling; the mode check makes it do nothing offline.
    /// </summary>
    private void leaveRoom()
    {
        if (!GamePlayHandling.isOfflineMode)
        {
            Debug.Log("LeaveRoom");
            PhotonNetwork.LeaveRoom();
        }
    }

    /// <summary>
    /// Returns to the home scene from either mode. timeScale is restored first, because the scene
    /// may have been left while frozen by a prompt or pause.
    /// </summary>
    private void LeaveMultiplayer() {
        SoundManager.Static.ButtonSoundPlay();
        if (!GamePlayHandling.isOfflineMode)
        {
            PhotonNetwork.LeaveRoom();
        }
        Time.timeScale = 1;
        Application.LoadLevel("home");
    }
    /// <summary>
    /// Restores sound and timeScale so the Invoke delays can run, then chains WaitForAnim after 0.5
    /// s and WaitForHome 0.5 s after that, about 1 s before the home scene loads. The result-panel
    /// particles are hidden at once.
    /// </summary>
    private void home_btn(GameObject gg) {
        SoundManager.Static.PauseSound = false;
        SoundManager.Static.ButtonSoundPlay();
        Time.timeScale = 1;
        if (gg != null && gg.name != "bg")
            gg.GetComponent<Animator>().SetTrigger("Pressed");
        Invoke("WaitForAnim", 0.5f);
        if (levelOver_panel.activeSelf && levelOver_panel.transform.Find("prompt_offline").transform.gameObject.activeSelf) {
            levelOver_panel.transform.Find("prompt_offline/Particle").gameObject.SetActive(false);
        }
    }
    private void WaitForAnim() {
        target_panel.transform.Find("prompt").GetComponent<Animator>().Play("Close");
        Invoke("WaitForHome", 0.5f);
    }

    /// <summary>
    /// After an offline win, the return to home also moves selectedLevel to the next level (up to
    /// 51). From level 51, lastOpenLevel is reset to 0 instead.
    /// </summary>
    private void WaitForHome() {
        if (levelCompleteForGameComplete) {
            levelCompleteForGameComplete = false;
            if (levelScreen_first.selectedLevel < 51) {
                levelScreen_first.selectedLevel++;
            }
            else {
                levelScreen_first.lastOpenLevel = 0;
            }
        }
        Application.LoadLevel("home");
    }

    /// <summary>
    /// Freezes play: timeScale 0 stops scaled timers and coroutine waits, and the stop flags also
    /// block levelTimer's countdown. The timer warning sound is paused so resume_btn can continue
    /// it.
    /// </summary>
    private void pause_btn(GameObject gg) {
        SoundManager.Static.ButtonSoundPlay();
        SoundManager.Static.PauseSound = true;
        paused_panel.SetActive(true);
        Time.timeScale = 0;
        if (gg != null && gg.name != "bg")
            gg.GetComponent<Animator>().SetTrigger("Pressed");
        isStopEverything = true;
        isStopForPromptOnly = true;
        SoundManager.PauseMusic("TimerRemainingSound");
    }

    /// <summary>
    /// Undoes pause_btn in reverse. It restores sound, timeScale and flags, then closes the pause
    /// panel and resumes the warning sound.
    /// </summary>
    private void resume_btn(GameObject gg) {
        SoundManager.Static.ButtonSoundPlay();
        SoundManager.Static.PauseSound = false;
        Time.timeScale = 1;
        isStopEverything = false;
        isStopForPromptOnly = false;
        if (gg != null && gg.name != "bg")
            gg.GetComponent<Animator>().SetTrigger("Pressed");
        // closePanel waits with WaitForSeconds, so it needs timeScale 1, which is set above.
        StartCoroutine(closePanel(paused_panel));
        SoundManager.ResumeMusic("TimerRemainingSound");
        if (levelOver_panel.activeSelf && levelOver_panel.transform.Find("prompt_offline").transform.gameObject.activeSelf) {
            levelOver_panel.transform.Find("prompt_offline/Particle").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// The panel must have a child "prompt" with an Animator that has a "Close" state. The panel is
    /// deactivated 0.5 s after the animation starts, and both waits use scaled time.
    /// </summary>
    IEnumerator closePanel(GameObject gg) {
        yield return new WaitForSeconds(0.5f);
        gg.transform.Find("prompt").GetComponent<Animator>().Play("Close");
        yield return new WaitForSeconds(0.5f);
        gg.SetActive(false);
    }
    /// <summary>
    /// Reloads the "PlayMode" scene after 0.5 s, long enough for the press animation; timeScale is
    /// reset so that Invoke can fire.
    /// </summary>
    private void restart_btn(GameObject gg) {
        SoundManager.Static.PauseSound = false;
        SoundManager.Static.ButtonSoundPlay();
        Time.timeScale = 1;
        if (gg != null && gg.name != "bg")
            gg.GetComponent<Animator>().SetTrigger("Pressed");
        Invoke("WaitForPlayMode", 0.5f);
        if (levelOver_panel.activeSelf && levelOver_panel.transform.Find("prompt_offline").transform.gameObject.activeSelf) {
            levelOver_panel.transform.Find("prompt_offline/Particle").gameObject.SetActive(false);
        }
    }

    private void WaitForPlayMode() {
        Application.LoadLevel("PlayMode");
    }
    //common function

    void CompleteCommonMethod() {
        int tlevel = levelScreen_first.selectedLevel + 1;
        //item unlocking
        switch (tlevel) {
            case 3:
                if (PlayerPrefs.GetInt("tomatoUpdateNo_first") == 0) {
                    PlayerPrefs.SetInt("tomatoUpdateNo_first", 1);
                    if (!PlayerPrefs.GetString("newItemString").Contains("isTomatoBought"))
                        PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "isTomatoBought");
                    if (PlayerPrefs.GetInt("isTomatoBought") == 0) {
                        PlayerPrefs.SetInt("isTomatoBought", 1);
                    }
                }
                break;
            // Levels 7 and 16 set their UpdateNo key on its own; the grant is guarded by a
            // separate machine-upgrade key.
            case 7:
                if (PlayerPrefs.GetInt("fryUpdateNo_first") == 0) {
                    PlayerPrefs.SetInt("fryUpdateNo_first", 1);
                }
                if (PlayerPrefs.GetInt("fryMachineUpgradeNo_first") == 0) {
                    PlayerPrefs.SetInt("fryMachineUpgradeNo_first", 1);
                    if (!PlayerPrefs.GetString("newItemString").Contains("FryCount_first"))
                        PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "FryCount_first");
                    if (PlayerPrefs.GetInt("FryCount_first") == 0) {
                        PlayerPrefs.SetInt("FryCount_first", 1);
                    }
                }
                break;
            case 10:
                if (PlayerPrefs.GetInt("cupcake1UpdateNo_first") == 0) {
                    PlayerPrefs.SetInt("cupcake1UpdateNo_first", 1);
                    if (!PlayerPrefs.GetString("newItemString").Contains("isCupcake1Bought"))
                        PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "isCupcake1Bought");
                    if (PlayerPrefs.GetInt("isCupcake1Bought") == 0) {
                        PlayerPrefs.SetInt("isCupcake1Bought", 1);
                    }
                }
                break;
            case 16:
                if (PlayerPrefs.GetInt("drinkUpdateNo_first") == 0) {
                    PlayerPrefs.SetInt("drinkUpdateNo_first", 1);
                }
                if (PlayerPrefs.GetInt("drinkMachineUpgradeNo_first") == 0) {
                    PlayerPrefs.SetInt("drinkMachineUpgradeNo_first", 1);
                    if (!PlayerPrefs.GetString("newItemString").Contains("DrinkMachineCount_first"))
                        PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "DrinkMachineCount_first");
                    if (PlayerPrefs.GetInt("DrinkMachineCount_first") == 0) {
                        PlayerPrefs.SetInt("DrinkMachineCount_first", 1);
                    }
                }
                break;
            case 22:
                if (PlayerPrefs.GetInt("ketchupUpdateNo_first") == 0) {
                    PlayerPrefs.SetInt("ketchupUpdateNo_first", 1);
                    if (!PlayerPrefs.GetString("newItemString").Contains("isSauceBought"))
                        PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "isSauceBought");
                    if (PlayerPrefs.GetInt("isSauceBought") == 0) {
                        PlayerPrefs.SetInt("isSauceBought", 1);
                    }
                }
                break;
            case 25:
                if (PlayerPrefs.GetInt("cupcake2UpdateNo_first") == 0) {
                    PlayerPrefs.SetInt("cupcake2UpdateNo_first", 1);
                    if (!PlayerPrefs.GetString("newItemString").Contains("isCupcake2Bought"))
                        PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "isCupcake2Bought");
                    if (PlayerPrefs.GetInt("isCupcake2Bought") == 0) {
                        PlayerPrefs.SetInt("isCupcake2Bought", 1);
                    }
                }
                break;
            case 30:
            if (PlayerPrefs.GetInt("lattuceUpdateNo_first") == 0) {
                PlayerPrefs.SetInt("lattuceUpdateNo_first", 1);
                if (!PlayerPrefs.GetString("newItemString").Contains("isLattuceBought"))
                    PlayerPrefs.SetString("newItemString", PlayerPrefs.GetString("newItemString") + "#" + "isLattuceBought");
                if (PlayerPrefs.GetInt("isLattuceBought") == 0) {
                    PlayerPrefs.SetInt("isLattuceBought", 1);
                }
            }
            break;

        }
        // Must list the same levels as the switch above. The popup shows its child named by the
        // level number, such as "open_item/3", and the itemOpen_ flag limits it to the first time
        // that level is reached.
        if (tlevel == 3 || tlevel == 7 || tlevel == 10 || tlevel == 16 || tlevel == 22 || tlevel == 25 || tlevel == 30) {
            if (!PlayerPrefsX.GetBool("itemOpen_" + tlevel)) {
                PlayerPrefsX.SetBool("itemOpen_" + tlevel, true);
                SoundManager.Static.NewItemUnlockSoundPlay();
                levelOver_panel.transform.Find("prompt_offline/open_item").gameObject.SetActive(true);
                levelOver_panel.transform.Find("prompt_offline/open_item/" + tlevel).gameObject.SetActive(true);
                levelOver_panel.transform.Find("prompt_offline/open_item/bg").gameObject.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Moves selectedLevel forward immediately (capped at 51) and goes home through loadNextLevel,
    /// without WaitForHome's delayed path.
    /// </summary>
    private void next_btn(GameObject gg) {
        SoundManager.Static.PauseSound = false;
        SoundManager.Static.ButtonSoundPlay();
        if (levelScreen_first.selectedLevel < 51) {
            levelScreen_first.selectedLevel++;
        }
        if (gg != null && gg.name != "bg")
            gg.GetComponent<Animator>().SetTrigger("Pressed");
        loadNextLevel();
    }

    /// <summary>
    /// Closes the item-unlock popup opened by CompleteCommonMethod, with the same unlock sound.
    /// </summary>
    private void OpenItemDisable() {
        SoundManager.Static.NewItemUnlockSoundPlay();
        levelOver_panel.transform.Find("prompt_offline/open_item").gameObject.SetActive(false);
    }

    /// <summary>
    /// Marks the return as coming from gameplay. When an Engine object exists, its loading screen
    /// is shown and its target is set to "home"; otherwise the home scene loads directly.
    /// selectedLevel has already been changed by the caller in either case.
    /// </summary>
    private void loadNextLevel() {
        home.isFromGamePlay = true;
        if (levelOver_panel.activeSelf && levelOver_panel.transform.Find("prompt_offline").transform.gameObject.activeSelf) {
            levelOver_panel.transform.Find("prompt_offline/Particle").gameObject.SetActive(false);
        }
        if (GameObject.Find("Engine") != null) {
            GameObject.Find("Engine").GetComponent<Engine>().loadingScr.SetActive(true);
            GameObject.Find("Engine").GetComponent<Engine>().loadingScr.transform.Find("barbase").GetComponent<loadingScreenHandling>().nextLevel = "home";
        }
        else {
            Application.LoadLevel("home");
        }
    }



    #region Tutorial methods
    /// <summary>
    /// Advances one tutorial step. gg's parent is a step object named like "tut4": Substring(3)
    /// gives 4, and the child at index 4 is activated, which is the step after tut4 when steps are
    /// ordered tut1, tut2, ... from index 0. A name without a numeric suffix makes int.Parse throw.
    /// The childCount check stops at the last step, and the current step is then hidden.
    /// </summary>
    private void tutorialHandle(GameObject gg) {
        int gameObjectIndex = int.Parse(gg.transform.parent.name.Substring(3));
        if (gg.transform.parent.parent.childCount > gameObjectIndex) {
            gg.transform.parent.parent.GetChild(gameObjectIndex).gameObject.SetActive(true);
        }
        // After step 2 the enabled black screen goes away and the stop flags clear, so the level
        // clock and play continue behind the remaining tips.
        if (gameObjectIndex == 2) {
            blackscreen.SetActive(true);
            blackscreen_en.SetActive(false);
            isStopEverything = false;
            isStopForPromptOnly = false;

        }
        // Step 11 turns back on the hotdog table collider that Start disabled for tutorial mode.
        if (gameObjectIndex == 11) {
            DE.hotdog_table.GetComponent<BoxCollider>().enabled = true;
        }
        gg.transform.parent.gameObject.SetActive(false);
    }

    void Customer2_tut() {
        if (!once) {
            once = true;
            Invoke("callAfterwait", 2);
        }
    }

    /// <summary>
    /// Empties customer slot 0, spawns the customer for slot 1, and hides tutorial steps 9 and 10.
    /// </summary>
    void callAfterwait() {
        GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generatedCustomer[0] = null;
        GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().generate_Customer(1);
        tutorialPanel.transform.Find("tut10").gameObject.SetActive(false);
        tutorialPanel.transform.Find("tut9").gameObject.SetActive(false);
    }
    #endregion
    #region TargetCallOut
    /// <summary>
    /// CallOut1, CallOut2 and CallOut3 share one toggle: tapping a hidden callout shows it alone
    /// with a click sound, while tapping the one already shown hides all three.
    /// </summary>
    void CallOut1() {
        if (TargetCallOut[0].activeSelf == false) {
            SoundManager.Static.ButtonSoundPlay();
            TargetCallOut[0].SetActive(true);
            TargetCallOut[1].SetActive(false);
            TargetCallOut[2].SetActive(false);
        } else {
            TargetCallOut[0].SetActive(false);
            TargetCallOut[1].SetActive(false);
            TargetCallOut[2].SetActive(false);
        }
    }

    void CallOut2() {
        if (TargetCallOut[1].activeSelf == false) {
            SoundManager.Static.ButtonSoundPlay();
            TargetCallOut[0].SetActive(false);
            TargetCallOut[1].SetActive(true);
            TargetCallOut[2].SetActive(false);
        } else {
            TargetCallOut[0].SetActive(false);
            TargetCallOut[1].SetActive(false);
            TargetCallOut[2].SetActive(false);
        }
    }

    void CallOut3() {
        if (TargetCallOut[2].activeSelf == false) {
            SoundManager.Static.ButtonSoundPlay();
            TargetCallOut[0].SetActive(false);
            TargetCallOut[1].SetActive(false);
            TargetCallOut[2].SetActive(true);
        } else {
            TargetCallOut[0].SetActive(false);
            TargetCallOut[1].SetActive(false);
            TargetCallOut[2].SetActive(false);
        }
    }
    #endregion

}

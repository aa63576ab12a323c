/*
 * Connects to Photon, joins a random room for the selected map, and plays a coin-pot intro before
 * loading the PlayMode scene. Connect fills the connecting screen with the player name and the
 * per-map stake, then either joins a room directly or starts a connection first. When the room
 * reaches two players, through OnJoinedRoom or OnPhotonPlayerConnected, loadGamePlay combines both
 * stakes into a pot and switches scene. The failure and leave callbacks reset Engine.isConnecting,
 * and the room callbacks also clear the stored previous room name.
 */
using System.Collections;
using UnityEngine;

public class makeConnection : Photon.PunBehaviour
{
    #region Public Variables

    [Tooltip("The Ui Panel to let the user enter name, connect and play")]
    public GameObject controlPanel;
    public GameObject connecingScreen;

    #endregion

   

    #region Public Methods
    public void Connect()
    {
        // The name is read from PlayerPrefs on every call, so it follows the latest saved
        // PlayerName and is also shown on the connecting screen.
        PhotonNetwork.playerName = PlayerPrefs.GetString("PlayerName");
        connecingScreen.SetActive(true);
		connecingScreen.transform.Find("playerData/name").GetComponent<UILabel>().text =PlayerPrefs.GetString("PlayerName");
        // Both sides get the same stake per map: 500, 700, 900 or 1100 for maps 1 to 4. Any other
        // map number leaves the labels unchanged. loadGamePlay later parses these labels as
        // integers.
        switch (Engine.map_no)
        {
            case 1:
                connecingScreen.transform.Find("enemyData/coin_amount").GetComponent<UILabel>().text = "500";
                connecingScreen.transform.Find("playerData/coin_amount").GetComponent<UILabel>().text = "500";
                
                break;
            case 2:
                connecingScreen.transform.Find("enemyData/coin_amount").GetComponent<UILabel>().text = "700";
                connecingScreen.transform.Find("playerData/coin_amount").GetComponent<UILabel>().text = "700";
                break;
            case 3:
                connecingScreen.transform.Find("enemyData/coin_amount").GetComponent<UILabel>().text = "900";
                connecingScreen.transform.Find("playerData/coin_amount").GetComponent<UILabel>().text = "900";
                break;
            case 4:
                connecingScreen.transform.Find("enemyData/coin_amount").GetComponent<UILabel>().text = "1100";
                connecingScreen.transform.Find("playerData/coin_amount").GetComponent<UILabel>().text = "1100";
                break;
            default:
                break;
        }

        Engine.isConnecting = true;
        //this script handles both the connected and the not connected cases (multiple calls to Connect won't hurt)
        // Check if the connection step was complete and dispatch the matchmaking request or…
        if (PhotonNetwork.connected) {
		Debug.Log ("Joining Room...Connect");
            // The map number is both the player's custom property and the expected-properties
            // filter for JoinRandomRoom. Random matching is therefore limited to rooms with the
            // same map value, within Engine.maxPlayersPerRoom.
            ExitGames.Client.Photon.Hashtable c = new ExitGames.Client.Photon.Hashtable();
            c.Add("map", Engine.map_no);

            PlayerPrefs.SetInt("Map", Engine.map_no);

            PhotonNetwork.player.SetCustomProperties(c, null, false);

              PhotonNetwork.JoinRandomRoom (c,Engine.maxPlayersPerRoom);

        } else {
		Debug.Log ("ConnectUsingSettings...");
	// Else, connect to Photon first (i.e.: we were not connected)
              PhotonNetwork.ConnectUsingSettings (Engine._gameVersion);
            // The Map key is saved in both branches, so it holds the current selection either way.
            PlayerPrefs.SetInt("Map", Engine.map_no);
        }
      

    }

    public override void OnDisconnectedFromPhoton()
    {

        Debug.Log("DemoAnimator/Launcher:Disconnected");

        Engine.isConnecting = false;
        connecingScreen.SetActive(false);
    }

    public override void OnJoinedRoom()
    {
        Debug.Log("DemoAnimator/Launcher: OnJoinedRoom()");

        // When joining a room that already has a player, the first other player's nickname becomes
        // the enemy name.
        if(PhotonNetwork.otherPlayers.Length >0)
        {
            Debug.Log("PhotonNetwork.otherPlayers [0].NickName:"+ PhotonNetwork.otherPlayers[0].NickName);
            Engine.enemyName = PhotonNetwork.otherPlayers[0].NickName;


        }
        // The intro starts only at exactly two players. A player who arrives in an empty room
        // waits here and is handled by OnPhotonPlayerConnected when the opponent arrives.
        if (PhotonNetwork.room.PlayerCount == 2)
        {
            SoundManager.Static.MultiplayerConnectedSoundPlay();
            connecingScreen.SetActive(true);
            connecingScreen.transform.Find("connect_lbl").GetComponent<UILabel>().text = "Connected";
            connecingScreen.transform.Find("enemyData/name").GetComponent<UILabel>().text= Engine.enemyName;
            StartCoroutine("loadGamePlay");
            Debug.Log("Joined room: " + PhotonNetwork.room.Name);
            // The room name is stored in Engine and in PlayerPrefs under
            // previousRoomPlayerPrefKey. OnPhotonJoinRoomFailed and OnLeftRoom clear both.
            Engine.previousRoom = PhotonNetwork.room.Name;
            PlayerPrefs.SetString(Engine.previousRoomPlayerPrefKey,Engine.previousRoom);

        }

    }
    /// <summary>
    /// Reads both stakes from the labels set by Connect, zeroes them, and counts the pot up before
    /// loading PlayMode. On map 1 the total is 1000. Each pass adds 100 and the loop's i++ adds 1,
    /// so the label reads 100, 201, 302 up to 1009 over ten 0.05s passes. The final assignment
    /// overwrites 1009 with 1000 in the same frame.
    /// </summary>
    IEnumerator loadGamePlay()
    {
        PlayerPrefs.SetInt("Map", Engine.map_no);
        yield return new WaitForSeconds(.8f);
        connecingScreen.transform.Find("connect_lbl").gameObject.SetActive(false);
        connecingScreen.transform.Find("coins").gameObject.SetActive(true);

        yield return new WaitForSeconds(.2f);
        connecingScreen.transform.Find("coins/coin1").gameObject.SetActive(true);
        connecingScreen.transform.Find("coins/coin2").gameObject.SetActive(true);
        int totalAmount = int.Parse(connecingScreen.transform.Find("enemyData/coin_amount").GetComponent<UILabel>().text) + int.Parse(connecingScreen.transform.Find("playerData/coin_amount").GetComponent<UILabel>().text);
        UILabel coinLbl = connecingScreen.transform.Find("coins/coin").GetComponent<UILabel>();
        connecingScreen.transform.Find("enemyData/coin_amount").GetComponent<UILabel>().text = "0";
        connecingScreen.transform.Find("playerData/coin_amount").GetComponent<UILabel>().text = "0";
        for (int i = 0; i < totalAmount; i++)
        {
            SoundManager.Static.CoinCollectSoundPlay();
            yield return new WaitForSeconds(.05f);
            i = i + 100;
            coinLbl.text = i.ToString();
        }
        coinLbl.text = totalAmount.ToString();
        yield return new WaitForSeconds(1);
        // Marks the session as online, so scripts such as onBillClick take their networked path in
        // the loaded scene.
        GamePlayHandling.isOfflineMode = false;
            Debug.Log("play mode ");
        Application.LoadLevel("PlayMode");

    }
    void loadGamePlay1()
    {
        GamePlayHandling.isOfflineMode = false;
        SoundManager.Static.ButtonSoundPlay();
        Debug.Log("play modee ");
        Application.LoadLevel("PlayMode");
    }
    /// <summary>
    /// This runs for the player already in the room when the opponent joins, which makes it the
    /// start path for the first player.
    /// </summary>
    public override void OnPhotonPlayerConnected(PhotonPlayer newPlayer)
    {
        Debug.Log("Other player arrived named:" + newPlayer.NickName);
        if (!string.IsNullOrEmpty(newPlayer.NickName))
        {
            Engine.enemyName = newPlayer.NickName;
        }
        if (PhotonNetwork.room.PlayerCount == 2)
        {
			connecingScreen.SetActive(true);
            connecingScreen.transform.Find("enemyData/name").GetComponent<UILabel>().text = Engine.enemyName;
            connecingScreen.transform.Find("connect_lbl").GetComponent<UILabel>().text = "Connected";
            // Stopping by name before starting keeps a single copy of loadGamePlay running if one
            // was already started.
            StopCoroutine("loadGamePlay");
            StartCoroutine("loadGamePlay");
            Engine.previousRoom = PhotonNetwork.room.Name;
            PlayerPrefs.SetString(Engine.previousRoomPlayerPrefKey, Engine.previousRoom);
        }

    }
	
    public override void OnConnectionFail(DisconnectCause cause)
    {
        Debug.Log("Disconnected due to: " + cause);
        Engine.isConnecting = false;
        connecingScreen.SetActive(false);
    }

    /// <summary>
    /// A failed join clears the stored room and the connecting flag but leaves the connecting
    /// screen as it is.
    /// </summary>
    public override void OnPhotonJoinRoomFailed(object[] codeAndMsg)
    {
        Debug.Log("OnPhotonJoinRoomFailed");
        Engine.previousRoom = null;
        PlayerPrefs.DeleteKey(Engine.previousRoomPlayerPrefKey);
        Engine.isConnecting = false;
    }

    /// <summary>
    /// Hides the connecting screen, as OnDisconnectedFromPhoton and OnConnectionFail do.
    /// </summary>
    public virtual void OnFailedToConnectToPhoton(DisconnectCause cause)
    {
        Debug.Log("Cause: " + cause);
        Engine.isConnecting = false;
        connecingScreen.SetActive(false);
    }

    public override void OnLeftRoom()
    {
        Debug.Log("OnLeftRoom: ");
        Engine.previousRoom = null;
        PlayerPrefs.DeleteKey(Engine.previousRoomPlayerPrefKey);
        Engine.isConnecting = false;
    }




    #endregion
}

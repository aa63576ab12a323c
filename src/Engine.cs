/*
 * Drives two-player Photon matchmaking filtered by a saved map number, and hands control to the
 * PlayMode scene once a room is ready. Awake publishes the instance, reads "Map", seeds the
 * earning key and sets network flags; Start keeps the object across scenes and connects only when
 * map_no is above zero. OnConnectedToMaster joins a random room with a matching "map" property.
 * The first failed random join only clears FirstCheckPrevious, and a later failure creates a new
 * room. Static fields carry matchmaking state and the opponent's name to other code.
 */
using System.Collections;
using UnityEngine;

public class Engine : Photon.PunBehaviour
{

	/// <summary>
	/// Filled from another player's NickName in the disconnect, activity and property callbacks; a
	/// null or empty nickname never replaces it.
	/// </summary>
	public static string enemyName = string.Empty;

    public static bool isNoUserFound;

    public static bool isPlayerDisconnected;

    // reference to the loading screen GameObject
    public GameObject loadingScr;

    /// <summary>
    /// Passed to ConnectUsingSettings, so only clients using the same version string are matched
    /// together.
    /// </summary>
    public static string _gameVersion = "1";

    /// <summary>
    /// A byte because Photon takes room capacity as a byte; it serves both as the join filter and
    /// as the capacity of created rooms.
    /// </summary>
    public static byte maxPlayersPerRoom = 2;

    /// <summary>
    /// Stays 0 when "Map" was never saved, which stops Start from connecting at all.
    /// </summary>
    public static int map_no;

    /// <summary>
    /// Set in Start and cleared in OnLeftRoom, so later returns to the master server do not trigger
    /// another random join.
    /// </summary>
    public static bool isConnecting;

    /// <summary>
    /// While true, a failed random join is absorbed without creating a room.
    /// </summary>
    public static bool FirstCheckPrevious;

    public static string previousRoom;

    // PlayerPrefs key for maintaining the previous room
    public static string previousRoomPlayerPrefKey = "MultiplayerPreviousRoom";

	public static bool MaintainDuplicacy;

    // Static reference to the instance.
    public static Engine Instance;

    private int levelrandom_no;

    void Awake()
    {
        // Whichever instance runs Awake last becomes the shared reference.
        Instance = this;

        if (PlayerPrefs.HasKey("Map"))
        {
            map_no = PlayerPrefs.GetInt("Map");
        }

        // save level earning
        if (!PlayerPrefs.HasKey("DataEntry.levelcurrent_earning"))
        {
            // setting current cash to 0
            PlayerPrefs.SetInt("DataEntry.levelcurrent_earning", 0);
        }


        // With automatic lobby joining off, the client stays on the master server, so
        // OnConnectedToMaster is where matchmaking begins.
        PhotonNetwork.autoJoinLobby = false;
        PhotonNetwork.isMessageQueueRunning = true;
        // Scene syncing is off, so each client loads PlayMode itself in OnJoinedRoom.
        PhotonNetwork.automaticallySyncScene = false; 
    }

    void Start()
    {
        // keep this GameObject alive across scene loads
        DontDestroyOnLoad(gameObject);
        // the initial state of the loading screen
        loadingScr.SetActive(true);

        // Example: with map_no 0 no connection is made and the loading screen stays active.
        if (map_no > 0)
        {
            isConnecting = true;
            FirstCheckPrevious = true;
            PhotonNetwork.ConnectUsingSettings(_gameVersion);
        }
    }

    public override void OnConnectedToMaster()
    {
        if (isConnecting)
        {
            // Example: with map_no 3, only rooms whose "map" property equals 3 and whose capacity
            // is 2 can be joined.
            ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "map", map_no } };
            // Only rooms with the same "map" value and maxPlayersPerRoom max players match.
            PhotonNetwork.JoinRandomRoom(expectedCustomRoomProperties, maxPlayersPerRoom);
        }
    }

    public override void OnJoinedLobby()
    {
        OnConnectedToMaster(); 
    }

    public override void OnPhotonRandomJoinFailed(object[] codeAndMsg)
    {
        // The first failure only flips the flag; every later failure builds a fresh room.
        if (!FirstCheckPrevious) {
            RoomOptions options = new RoomOptions();
            // "map" must be listed as a lobby property, or other clients' JoinRandomRoom filter
            // could not match this room.
            options.CustomRoomPropertiesForLobby = new string[1] { "map" };
            options.IsVisible = true;
            options.IsOpen = true;
            options.MaxPlayers = maxPlayersPerRoom;
            ExitGames.Client.Photon.Hashtable customProp = new ExitGames.Client.Photon.Hashtable() { { "map", map_no } };
            options.CustomRoomProperties = customProp;

            // Earnings restart at 0 before a new room is opened.
            PlayerPrefs.SetInt("DataEntry.levelcurrent_earning", 0);

            // A null name lets the server assign a unique room name.
            PhotonNetwork.CreateRoom(null, options, TypedLobby.Default);

            previousRoom = null;

            PlayerPrefs.DeleteKey(previousRoomPlayerPrefKey);
        } else {
            FirstCheckPrevious = false;
        }

    }

    public override void OnPhotonPlayerConnected(PhotonPlayer newPlayer)
    {
    }

    public override void OnDisconnectedFromPhoton()
    {
    }

    public override void OnCreatedRoom()
    {
    }

    public override void OnJoinedRoom()
    {
        // A room created above carries only "map", so PlayMode loads only once "levelrandom_no" is
        // present as a room property.
        if (PhotonNetwork.room != null && PhotonNetwork.room.customProperties.ContainsKey("levelrandom_no"))
        {
            levelrandom_no = (int)PhotonNetwork.room.customProperties["levelrandom_no"];

            // this is not offline mode
            GamePlayHandling.isOfflineMode = false;

            FirstCheckPrevious = false;

            GamePlayHandling.JoinedRoomForceFully = true;
            Application.LoadLevel("PlayMode");
        }
    }

    public override void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer)
    {
        isPlayerDisconnected = true;
        if (otherPlayer.NickName != string.Empty && otherPlayer.NickName != null)
        {
            enemyName = otherPlayer.NickName;
        }
    }

    public override void OnPhotonPlayerActivityChanged(PhotonPlayer otherPlayer)
    {
        if (otherPlayer.NickName != string.Empty && otherPlayer.NickName != null)
        {
            enemyName = otherPlayer.NickName;
        }
    }

    public override void OnConnectionFail(DisconnectCause cause)
    {
    }

    public override void OnPhotonJoinRoomFailed(object[] codeAndMsg)
    {
    }

    public virtual void OnFailedToConnectToPhoton(DisconnectCause cause)
    {
    }

    public override void OnConnectedToPhoton()
    {
    }

    public override void OnLeftRoom()
    {
        // Leaving a room resets the level earnings and stops auto-joining.
        PlayerPrefs.SetInt("DataEntry.levelcurrent_earning", 0);

        isConnecting = false;
    }

    public override void OnMasterClientSwitched(PhotonPlayer newMasterClient)
    {
    }

    public override void OnPhotonCreateRoomFailed(object[] codeAndMsg)
    {
    }

    public override void OnLeftLobby()
    {
    }

    public override void OnReceivedRoomListUpdate()
    {
    }

    public override void OnPhotonInstantiate(PhotonMessageInfo info)
    {
    }

    public override void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps)
    {
        // Photon packs the changed player at index 0 and the updated properties at index 1.
        PhotonPlayer player = playerAndUpdatedProps[0] as PhotonPlayer;
        System.Collections.Hashtable props = playerAndUpdatedProps[1] as System.Collections.Hashtable;

        // Mirrors OnJoinedRoom but does not load a scene, and takes enemyName from the player
        // whose properties changed.
        if (PhotonNetwork.room != null && PhotonNetwork.room.customProperties.ContainsKey("levelrandom_no"))
        {
            levelrandom_no = (int)PhotonNetwork.room.customProperties["levelrandom_no"];

            // this is not offline mode
            GamePlayHandling.isOfflineMode = false;

            if (player.NickName != string.Empty && player.NickName != null)
            {
                enemyName = player.NickName;
            }

            FirstCheckPrevious = false;

            GamePlayHandling.JoinedRoomForceFully = true;
        }
    }

    public virtual void OnPhotonCustomRoomPropertiesChanged(System.Collections.Hashtable propertiesThatChanged)
    {
    }

    public override void OnUpdatedFriendList()
    {
    }

    public override void OnCustomAuthenticationFailed(string debugMessage)
    {
    }
}

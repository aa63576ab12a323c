// Stand-in for the networking library (PUN classic) and its game server, which cannot be had here.
// The server is a plain in-memory stand-in in this process: rooms with custom properties and a
// player limit, random join by properties, view ids, RPCs to Others (recorded for the start to
// print) and callbacks delivered on a later frame to every active script that has them. The
// opponent is driven from outside through PhotonServer (the start's "opponent" commands).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace ExitGames.Client.Photon
{
	public class Hashtable : System.Collections.Hashtable { }
}

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour { }

	public class PunBehaviour : MonoBehaviour
	{
		public virtual void OnConnectedToMaster() { }
		public virtual void OnJoinedLobby() { }
		public virtual void OnPhotonRandomJoinFailed(object[] codeAndMsg) { }
		public virtual void OnPhotonPlayerConnected(PhotonPlayer newPlayer) { }
		public virtual void OnDisconnectedFromPhoton() { }
		public virtual void OnCreatedRoom() { }
		public virtual void OnJoinedRoom() { }
		public virtual void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer) { }
		public virtual void OnPhotonPlayerActivityChanged(PhotonPlayer otherPlayer) { }
		public virtual void OnConnectionFail(DisconnectCause cause) { }
		public virtual void OnPhotonJoinRoomFailed(object[] codeAndMsg) { }
		public virtual void OnConnectedToPhoton() { }
		public virtual void OnLeftRoom() { }
		public virtual void OnMasterClientSwitched(PhotonPlayer newMasterClient) { }
		public virtual void OnPhotonCreateRoomFailed(object[] codeAndMsg) { }
		public virtual void OnLeftLobby() { }
		public virtual void OnReceivedRoomListUpdate() { }
		public virtual void OnPhotonInstantiate(PhotonMessageInfo info) { }
		public virtual void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps) { }
		public virtual void OnUpdatedFriendList() { }
		public virtual void OnCustomAuthenticationFailed(string debugMessage) { }
	}
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { Others }
public enum ViewSynchronization { Off, ReliableDeltaCompressed, Unreliable }
public enum OnSerializeTransform { OnlyPosition }
public enum DisconnectCause { }
public class PhotonMessageInfo { }

public class TypedLobby
{
	public static readonly TypedLobby Default = new TypedLobby();
}

public class RoomOptions
{
	public string[] CustomRoomPropertiesForLobby;
	public bool IsVisible = true, IsOpen = true;
	public byte MaxPlayers;
	public ExitGames.Client.Photon.Hashtable CustomRoomProperties;
}

public class PhotonPlayer
{
	public readonly int ID;
	public string NickName = string.Empty;
	public readonly ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();

	public PhotonPlayer(int id) { ID = id; }

	public void SetCustomProperties(ExitGames.Client.Photon.Hashtable propertiesToSet, ExitGames.Client.Photon.Hashtable expectedValues, bool webForward)
	{
		foreach (System.Collections.DictionaryEntry e in propertiesToSet) customProperties[e.Key] = e.Value;
		PhotonServer.Callback("OnPhotonPlayerPropertiesChanged", new object[] { new object[] { this, propertiesToSet } });
	}

	public override string ToString() { return "Player" + ID + " '" + NickName + "'"; }
}

public class Room
{
	public string Name;
	public byte MaxPlayers;
	public bool IsOpen, IsVisible;
	public readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
	public readonly ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();

	public int PlayerCount { get { return players.Count; } }

	public void SetCustomProperties(ExitGames.Client.Photon.Hashtable propertiesToSet)
	{
		foreach (System.Collections.DictionaryEntry e in propertiesToSet) customProperties[e.Key] = e.Value;
	}
}

public class PhotonView : UnityEngine.Component
{
	public int viewID;
	public List<Component> ObservedComponents;
	public ViewSynchronization synchronization;
	public OnSerializeTransform onSerializeTransformOption;

	// Ids are allocated per player (player id * 1000 + n), so the id tells the owner.
	PhotonPlayer Owner { get { return PhotonServer.players.FirstOrDefault(p => p.ID == viewID / 1000); } }
	public bool isMine { get { return viewID / 1000 == PhotonNetwork.player.ID; } }
	public bool isOwnerActive { get { return PhotonNetwork.room != null && PhotonNetwork.room.players.Contains(Owner); } }

	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		PhotonServer.sent.Add(new PhotonServer.Rpc { viewID = viewID, method = methodName, args = parameters });
		PhotonServer.rpcSent?.Invoke(viewID, methodName, parameters);
	}
}

public static class PhotonNetwork
{
	public static bool autoJoinLobby, isMessageQueueRunning, automaticallySyncScene;
	public static bool connected;
	public static Room room;
	public static readonly PhotonPlayer player = new PhotonPlayer(1);
	static int lastViewId;

	public static string playerName { get { return player.NickName; } set { player.NickName = value; } }
	public static PhotonPlayer[] otherPlayers { get { return room == null ? new PhotonPlayer[0] : room.players.Where(p => p != player).ToArray(); } }

	public static void ConnectUsingSettings(string gameVersion)
	{
		if (connected) return;
		connected = true;
		PhotonServer.Callback("OnConnectedToPhoton");
		PhotonServer.Callback("OnConnectedToMaster");
	}

	public static void JoinRandomRoom(ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers)
	{
		if (room != null) return;
		Room match = PhotonServer.rooms.FirstOrDefault(r => r.IsOpen && r.IsVisible && r.PlayerCount < r.MaxPlayers
			&& (expectedMaxPlayers == 0 || r.MaxPlayers == expectedMaxPlayers)
			&& expectedCustomRoomProperties.Keys.Cast<object>().All(k => r.customProperties.ContainsKey(k) && Equals(r.customProperties[k], expectedCustomRoomProperties[k])));
		if (match == null)
		{
			PhotonServer.Callback("OnPhotonRandomJoinFailed", new object[] { new object[] { (short)32760, "No match found" } });
			return;
		}
		match.players.Add(player);
		room = match;
		PhotonServer.Callback("OnJoinedRoom");
	}

	public static void CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (room != null) return;
		room = new Room { Name = roomName ?? Guid.NewGuid().ToString("N"), MaxPlayers = roomOptions.MaxPlayers, IsOpen = roomOptions.IsOpen, IsVisible = roomOptions.IsVisible };
		if (roomOptions.CustomRoomProperties != null) room.SetCustomProperties(roomOptions.CustomRoomProperties);
		room.players.Add(player);
		PhotonServer.rooms.Add(room);
		PhotonServer.Callback("OnCreatedRoom");
		PhotonServer.Callback("OnJoinedRoom");
	}

	public static void LeaveRoom()
	{
		if (room == null) return;
		room.players.Remove(player);
		if (room.PlayerCount == 0) PhotonServer.rooms.Remove(room);
		room = null;
		PhotonServer.Callback("OnLeftRoom");
		PhotonServer.Callback("OnConnectedToMaster");
	}

	public static int AllocateViewID() { return player.ID * 1000 + ++lastViewId; }
}

/// <summary>
/// The in-memory server and the opponent's side of it, for the start and the tests.
/// </summary>
public static class PhotonServer
{
	public class Rpc { public int viewID; public string method; public object[] args; }

	public static readonly List<Room> rooms = new List<Room>();
	public static readonly PhotonPlayer opponent = new PhotonPlayer(2) { NickName = "Opponent" };
	public static readonly List<Rpc> sent = new List<Rpc>();
	public static Action<int, string, object[]> rpcSent;
	internal static IEnumerable<PhotonPlayer> players { get { yield return PhotonNetwork.player; yield return opponent; } }
	static readonly List<KeyValuePair<int, Action>> queue = new List<KeyValuePair<int, Action>>();

	static PhotonServer() { Host.tick += Deliver; }

	/// <summary>Back to a fresh server with no rooms and nobody connected.</summary>
	public static void Reset()
	{
		rooms.Clear(); sent.Clear(); queue.Clear();
		opponent.NickName = "Opponent";
		PhotonNetwork.room = null;
		PhotonNetwork.connected = false;
	}

	// Callbacks go, by name, to every active script that has them, on the next frame.
	internal static void Callback(string name, params object[] args)
	{
		queue.Add(new KeyValuePair<int, Action>(Time.frameCount, () =>
		{
			foreach (UnityEngine.MonoBehaviour mb in Host.behaviours.ToList())
				if (!mb.destroyed && mb.gameObject.activeInHierarchy && Host.Method(mb.GetType(), name) != null) Host.Send(mb, name, args);
		}));
	}

	static void Deliver(float dt)
	{
		foreach (var item in queue.Where(q => q.Key < Time.frameCount).ToList())
		{
			queue.Remove(item);
			item.Value();
		}
	}

	/// <summary>A two-player room that the opponent made and waits in.</summary>
	public static Room OpponentCreatesRoom(int map, IDictionary<string, object> properties)
	{
		Room r = new Room { Name = "room-" + (rooms.Count + 1), MaxPlayers = 2, IsOpen = true, IsVisible = true };
		r.customProperties["map"] = map;
		foreach (var kv in properties) r.customProperties[kv.Key] = kv.Value;
		r.players.Add(opponent);
		rooms.Add(r);
		return r;
	}

	/// <summary>The opponent enters the local player's room; false when the local player is in none.</summary>
	public static bool OpponentJoins(string nickName)
	{
		if (PhotonNetwork.room == null) return false;
		opponent.NickName = nickName;
		PhotonNetwork.room.players.Add(opponent);
		Callback("OnPhotonPlayerConnected", opponent);
		return true;
	}

	/// <summary>The opponent leaves the room it is in (a room left empty is gone); false when it is in none.</summary>
	public static bool OpponentLeaves()
	{
		Room r = rooms.FirstOrDefault(x => x.players.Contains(opponent));
		if (r == null) return false;
		r.players.Remove(opponent);
		if (r.PlayerCount == 0) rooms.Remove(r);
		if (r == PhotonNetwork.room) Callback("OnPhotonPlayerDisconnected", opponent);
		return true;
	}

	/// <summary>
	/// Delivers the opponent's RPC to the local PhotonView with that id: the [PunRPC] method of that
	/// name on its object, with the typed arguments converted and the opponent as the last one.
	/// </summary>
	public static bool OpponentSends(int viewID, string method, params string[] args)
	{
		PhotonView view = Host.Roots.SelectMany(Host.Components<PhotonView>).FirstOrDefault(v => v.viewID == viewID);
		if (view == null) return false;
		foreach (Component c in view.gameObject.components.ToList())
		{
			MethodInfo m = Host.Method(c.GetType(), method);
			if (m == null || m.GetCustomAttribute<PunRPC>() == null) continue;
			ParameterInfo[] ps = m.GetParameters();
			object[] values = new object[ps.Length];
			for (int i = 0; i < ps.Length - 1; i++) values[i] = Convert(args[i], ps[i].ParameterType);
			values[ps.Length - 1] = opponent;
			Host.Send(c, method, values);
			return true;
		}
		return false;
	}

	static object Convert(string s, Type t)
	{
		if (t == typeof(Vector3))
		{
			float[] f = s.Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(f[0], f[1], f[2]);
		}
		return System.Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture);
	}
}

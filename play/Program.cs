using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part (builds the scenes, runs frames) and the level select's, and
/// takes one command a line. README.md lists the commands.
/// </summary>
public static class Commands
{
	/// <summary>
	/// The Debug and rpc hooks set in Start read this field at each write, so reassigning it later
	/// still redirects them.
	/// </summary>
	public static TextWriter Out = Console.Out;

	/// <summary>Starts on the home scene, with the save kept in prefsFile (null: in memory).</summary>
	public static void Start(string prefsFile)
	{
		// The save path is set before any scene is built.
		PlayerPrefs.path = prefsFile;
		Debug.output = line => Out.WriteLine(line);
		PhotonServer.Reset();
		// Each sent rpc becomes one line: "rpc", the view, the method, then every argument
		// formatted by Text.
		PhotonServer.rpcSent = (view, method, args) => Out.WriteLine("rpc " + view + " " + method + " " + string.Join(" ", args.Select(Text)));
		Scenes.Register();
		Host.Reset("home");
		Host.Step(Host.frame);
	}

	static string Text(object value)
	{
		// Vectors print as x,y,z with invariant decimals, so (1, 2.5, 0) gives "1,2.5,0" on any
		// machine culture.
		if (value is Vector3 v) return string.Join(",", new[] { v.x, v.y, v.z }.Select(f => f.ToString(CultureInfo.InvariantCulture)));
		if (value is PhotonPlayer p) return "player" + p.ID;
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// <summary>A path from a root object; name[N] picks the Nth of children with the same name.</summary>
	public static GameObject Find(string path)
	{
		IEnumerable<GameObject> level = Host.Roots;
		GameObject found = null;
		// Each part is matched only among the current level: for "Store/coin_lbl", Store is
		// matched among the roots and coin_lbl among Store's children.
		foreach (string part in path.Split('/'))
		{
			string name = part;
			int nth = 1;
			int bracket = part.IndexOf('[');
			// For "place[2]" the name is "place" and nth is 2, so Skip(1) takes the second match;
			// a part that starts with '[' stays a plain name.
			if (bracket > 0 && part.EndsWith("]"))
			{
				name = part.Substring(0, bracket);
				nth = int.Parse(part.Substring(bracket + 1, part.Length - bracket - 2));
			}
			found = level.Where(g => g.name == name).Skip(nth - 1).FirstOrDefault();
			if (found == null) return null;
			level = found.transform.Cast<Transform>().Select(t => t.gameObject);
		}
		return found;
	}

	static string Describe(GameObject go)
	{
		string s = go.name + (go.activeSelf ? "" : " (inactive)");
		if (go.tag != "Untagged") s += " tag=" + go.tag;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) s += " text=\"" + label.text + "\"";
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null && sr.sprite != null) s += " sprite=" + sr.sprite.name;
		UI2DSprite ui = go.GetComponent<UI2DSprite>();
		if (ui != null && ui.sprite2D != null) s += " sprite=" + ui.sprite2D.name;
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null && audio.isPlaying && audio.clip != null) s += " playing=" + audio.clip.name;
		return s;
	}

	static List<string> Split(string line)
	{
		List<string> words = new List<string>();
		// Odd pieces lie between quotes and are kept whole: `tap "UI Root/pause_btn"` gives the
		// words tap and UI Root/pause_btn.
		string[] pieces = line.Split('"');
		for (int i = 0; i < pieces.Length; i++)
		{
			if (i % 2 == 1) words.Add(pieces[i]);
			else words.AddRange(pieces[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
		}
		return words;
	}

	/// <summary>Runs one typed command; false for quit.</summary>
	public static bool Run(string line)
	{
		List<string> w = Split(line);
		if (w.Count == 0) return true;
		try
		{
			// These commands take no object path. Any other command falls through to Find(w[1]),
			// where a missing second word throws and the catch reports it.
			switch (w[0])
			{
				case "quit":
					return false;
				case "level":
					levelScreen_first.selectedLevel = int.Parse(w[1]);
					GamePlayHandling.isOfflineMode = true;
					Application.LoadLevel("PlayMode");
					Host.Run(0.5f);
					return true;
				case "map":
					Engine.map_no = int.Parse(w[1]);
					return true;
				case "wait":
					Host.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
					return true;
				case "prefs":
					foreach (var kv in PlayerPrefs.All.OrderBy(kv => kv.Key)) Out.WriteLine(kv.Key + " = " + kv.Value);
					return true;
				case "opponent":
					Opponent(w);
					Host.Step(Host.frame);
					return true;
			}
			GameObject go = Find(w[1]);
			if (go == null)
			{
				Out.WriteLine("no object at " + w[1]);
				return true;
			}
			switch (w[0])
			{
				case "show":
					Out.WriteLine(Describe(go));
					// show lists only direct children and returns before the frame step, so it
					// changes nothing.
					foreach (Transform child in go.transform) Out.WriteLine("  " + Describe(child.gameObject));
					return true;
				case "tap":
					if (!Host.Tap(go)) Out.WriteLine(w[1] + " takes no tap now");
					break;
				case "press":
					// The optional fourth word is another object path passed to the method; if it
					// is given but not found, nothing is pressed.
					GameObject arg = w.Count > 3 ? Find(w[3]) : null;
					if (w.Count > 3 && arg == null) Out.WriteLine("no object at " + w[3]);
					else if (!Host.Press(go, w[2], arg)) Out.WriteLine("no " + w[2] + " on " + w[1]);
					break;
				case "open":
				case "close":
					go.SetActive(w[0] == "open");
					break;
				default:
					Out.WriteLine("unknown command " + w[0]);
					return true;
			}
			// tap, press, open and close end with one step so their effects settle before the next
			// command.
			Host.Step(Host.frame);
		}
		catch (Exception e) when (!(e is OutOfMemoryException))
		{
			Out.WriteLine("error: " + e.Message);
		}
		return true;
	}

	static void Opponent(List<string> w)
	{
		switch (w[1])
		{
			case "room":
				var props = new Dictionary<string, object>();
				foreach (string kv in w.Skip(3))
				{
					// Each key=value word splits at the first '=', and int values are stored as
					// int: "mode=1" gives 1 and "map=a=b" gives "a=b". A word with no '=' throws,
					// and Run reports the error.
					string[] pair = kv.Split(new[] { '=' }, 2);
					props[pair[0]] = int.TryParse(pair[1], out int n) ? (object)n : pair[1];
				}
				PhotonServer.OpponentCreatesRoom(int.Parse(w[2]), props);
				break;
			case "join":
				if (!PhotonServer.OpponentJoins(w[2])) Out.WriteLine("the local player is in no room");
				break;
			case "leave":
				if (!PhotonServer.OpponentLeaves()) Out.WriteLine("the opponent is in no room");
				break;
			case "rpc":
				if (!PhotonServer.OpponentSends(int.Parse(w[2]), w[3], w.Skip(4).ToArray())) Out.WriteLine("no view " + w[2] + " with " + w[3]);
				break;
			default:
				Out.WriteLine("unknown opponent command " + w[1]);
				break;
		}
	}

	static void Main()
	{
		Start(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "game.prefs.json");
		Out.WriteLine("home scene started; type commands (see README.md)");
		string line;
		// The loop ends at end of input or when Run returns false for quit.
		while ((line = Console.ReadLine()) != null && Run(line)) { }
	}
}

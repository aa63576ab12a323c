using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as the start does, on a save in memory, and reads what it prints.
/// </summary>
public class Game
{
	public const string StartButton = "press \"UI Root\" startLevel \"UI Root/target_panel/prompt/play_btn\"";
	public readonly StringWriter output = new StringWriter();

	public Game(bool tutorialDone = true, int seed = 1)
	{
		UnityEngine.Random.InitState(seed);
		// a fresh process: the statics the scripts keep across scenes start over
		Engine.map_no = 0;
		Engine.isConnecting = Engine.isPlayerDisconnected = Engine.isNoUserFound = Engine.MaintainDuplicacy = Engine.FirstCheckPrevious = false;
		GamePlayHandling.isOfflineMode = true;
		GamePlayHandling.JoinedRoomForceFully = false;
		GamePlayHandling.otherScore = 0;
		Commands.Out = output;
		Commands.Start(null);
		if (tutorialDone) PlayerPrefsX.SetBool("isTuotialActive", false);
	}

	public string Do(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines) Commands.Run(line);
		return output.ToString();
	}

	public GameObject Find(string path) { return Commands.Find(path); }

	public T Get<T>(string path) where T : class { return Find(path).GetComponent<T>(); }

	public string Text(string path) { return Get<UILabel>(path).text; }

	public void Play(int level) { Do("level " + level, StartButton); }

	/// <summary>Matchmaking on that map until the opponent has joined and PlayMode is loaded online.</summary>
	public void Match(int map)
	{
		Do("map " + map, "press makeConnection Connect", "wait 0.1", "opponent join Bob", "wait 4");
	}

	/// <summary>An order item that an arrived customer waits for, or null.</summary>
	public static Transform Wanted(string item = null)
	{
		return CustomerGenration.CustomerList.Where(c => c != null && !c.GetComponent<CustomerHandling>().isTimeOut && c.transform.Find("Order").gameObject.activeSelf)
			.SelectMany(c => c.transform.Find("Order").Cast<Transform>().Skip(7))
			.FirstOrDefault(t => t.gameObject.activeSelf && t.tag == "serve" && (item == null || t.name == item));
	}

	/// <summary>Runs until a customer waits for that item; false if none came in time.</summary>
	public bool WaitForOrder(string item, float seconds = 60)
	{
		for (float t = 0; t < seconds && Wanted(item) == null; t += 0.25f) Do("wait 0.25");
		return Wanted(item) != null;
	}

	/// <summary>Taps its way to a "burger+tikki" or "sausage+sas" on the first free place.</summary>
	public void Make(bool burger)
	{
		Do("tap kitchen/" + (burger ? "burger_bun" : "hotDog_bun"), "tap kitchen/" + (burger ? "raw_tikki" : "raw_sas"), "wait 6.2", "tap runTimeData/" + (burger ? "tikki" : "sas"), "wait 0.2");
	}

	/// <summary>Plays burgers and hotdogs for the waiting customers until the level is over.</summary>
	public void Bot(float seconds = 200)
	{
		for (float t = 0; t < seconds && !Find("UI Root/levelOver_panel").activeSelf; t += 0.5f)
		{
			Transform want = Wanted();
			if (want != null)
			{
				bool burger = want.name.StartsWith("burger");
				string[] names = burger ? new[] { "burger+tikki", "burger", "tikki", "burger_bun", "raw_tikki" } : new[] { "sausage+sas", "sausage", "sas", "hotDog_bun", "raw_sas" };
				if (Find("runTimeData/" + names[0]) != null) Do("tap runTimeData/" + names[0]);
				else if (Find("runTimeData/" + names[1]) == null) Do("tap kitchen/" + names[3]);
				else if (Find("runTimeData/" + names[2]) == null) Do("tap kitchen/" + names[4]);
				else Do("tap runTimeData/" + names[2]);
			}
			Do("wait 0.5");
		}
	}
}

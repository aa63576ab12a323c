using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tutorial on a fresh save, step by step, and the level after it.</summary>
public class TutorialTests
{
	static string Step(Game g)
	{
		return string.Join(",", g.Find("UI Root/tutorialPanel").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
	}

	static void Press(Game g, string step, string method = "tutorialHandle")
	{
		g.Do("press \"UI Root\" " + method + " \"UI Root/tutorialPanel/" + step + "/next\"");
	}

	[Fact]
	public void TutorialWalksFromTheBunToTheSecondBillAndThenEnds()
	{
		Game g = new Game(tutorialDone: false);
		g.Do("level 1");
		Assert.Equal("tut1", Step(g));
		Press(g, "tut1");
		Press(g, "tut2");
		Assert.Equal("tut3", Step(g));
		Assert.Contains("takes no tap", g.Do("tap kitchen/raw_tikki"));
		g.Do("tap kitchen/burger_bun");
		Assert.Equal("tut4", Step(g));
		g.Do("tap kitchen/raw_tikki");
		Assert.Equal("tut5", Step(g));
		g.Do("wait 6.2");
		Assert.Equal("tut6", Step(g));
		g.Do("tap runTimeData/tikki", "wait 3");
		Assert.Equal("tut8", Step(g));
		Assert.True(g.Get<SpriteRenderer>("runTimeData/burger+tikki").sortingOrder > 100);
		g.Do("tap runTimeData/burger+tikki", "wait 0.6");
		Assert.Equal("tut9", Step(g));
		g.Do("wait 1");
		Assert.Equal("tut10", Step(g));
		g.Do("press \"UI Root\" Customer2_tut", "wait 5");
		Assert.Equal("tut11", Step(g));
		Press(g, "tut11");
		g.Do("tap kitchen/hotDog_bun");
		Assert.Equal("tut13", Step(g));
		g.Do("tap kitchen/raw_sas", "wait 6.2");
		Assert.Equal("tut15", Step(g));
		g.Do("tap runTimeData/sas", "wait 0.3");
		Assert.Equal("tut16", Step(g));
		g.Do("tap runTimeData/sausage+sas", "wait 0.6");
		Assert.Equal("tut17", Step(g));
		g.Do("wait 5");
		Assert.Equal("", Step(g));
		Assert.Equal("You Win", g.Text("UI Root/levelOver_panel/prompt_offline/Ribbon/level_failed"));
		Assert.False(PlayerPrefsX.GetBool("isTuotialActive"));

		g.Do("level 2");
		Assert.False(g.Find("UI Root/tutorialPanel").activeSelf);
		Assert.True(g.Find("UI Root/target_panel").activeSelf);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class DebugTests
{
	ITestOutputHelper o;
	public DebugTests(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Walk()
	{
		var g = new Game();
		UnityEngine.Random.InitState(1);
		g.Do("level 1", "press \"UI Root\" startLevel \"UI Root/target_panel/prompt/play_btn\"");
		for (int i = 0; i < 120; i++)
		{
			string wanted = null;
			foreach (var c in CustomerGenration.CustomerList.Where(c => c != null && c.transform.Find("Order").gameObject.activeSelf))
			{
				var item = c.transform.Find("Order").Cast<Transform>().Skip(7).FirstOrDefault(t => t.gameObject.activeSelf && t.tag == "serve");
				if (item != null) { wanted = item.name; break; }
			}
			string log = g.Do("wait 0.5");
			if (log.Trim().Length > 0) o.WriteLine(log);
			if (wanted != null)
			{
				bool burger = wanted.StartsWith("burger");
				string ready = burger ? "burger+tikki" : "sausage+sas";
				if (g.Find("runTimeData/" + ready) == null)
				{
					if (g.Find("runTimeData/" + (burger ? "burger" : "sausage")) == null) g.Do("tap kitchen/" + (burger ? "burger_bun" : "hotDog_bun"));
					if (g.Find("runTimeData/" + (burger ? "tikki" : "sas")) == null) g.Do("tap kitchen/" + (burger ? "raw_tikki" : "raw_sas"));
					else g.Do("tap runTimeData/" + (burger ? "tikki" : "sas"));
				}
				else g.Do("tap runTimeData/" + ready);
			}
			o.WriteLine(i + " t=" + DataEntry.level_time + " earn=" + DataEntry.levelcurrent_earning + " served=" + DataEntry.serverdCustomer + " want=" + wanted + " rt=" + string.Join(",", g.Find("runTimeData").transform.Cast<Transform>().Select(t => t.name)) + " over=" + g.Find("UI Root/levelOver_panel").activeSelf);
		}
		o.WriteLine(g.Do("show \"UI Root/levelOver_panel/prompt_offline/Ribbon\"", "show \"UI Root/levelOver_panel/prompt_offline/lbls/Score\"", "prefs"));
	}
}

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
		g.Do("level 1", "press \"UI Root\" startLevel \"UI Root/target_panel/prompt/play_btn\"");
		var de = g.Get<DataEntry>("PlayMode");
		o.WriteLine("orders " + string.Join(",", de.customerOrderNoList) + " items " + string.Join(",", de.customerItemsList));
		for (int i = 0; i < 20; i++)
		{
			g.Do("wait 0.5");
			foreach (var c in Host.Components<CustomerHandling>(g.Find("PlayMode")))
				o.WriteLine(i + " " + c.name + " " + c.transform.position + " final " + c.final_pos + " order " + c.OrderPrompt.activeSelf + " kids " + c.OrderPrompt.transform.childCount);
		}
	}
}

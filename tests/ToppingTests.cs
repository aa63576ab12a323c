using UnityEngine;
using Xunit;

/// <summary>Tomato, lettuce and ketchup taps put toppings on burgers and hotdogs.</summary>
public class ToppingTests
{
	[Fact]
	public void TomatoTappedOntoABurgerIsServedAndChargedAndComesBack()
	{
		Game g = new Game();
		PlayerPrefs.SetInt("isTomatoBought", 1);
		PlayerPrefs.SetInt("tomatoUpdateNo_first", 1);
		g.Play(3);
		GameObject tomato = g.Find("runTimeData/tomato");
		Assert.Equal(g.Find("kitchen/tomato").transform.position, tomato.transform.position);
		g.Do("tap runTimeData/tomato");
		Assert.True(tomato != null);
		g.Make(true);
		g.Do("tap runTimeData/tomato", "wait 0.1");
		GameObject burger = g.Find("runTimeData/burger+tikki+tomato");
		Assert.Equal("burgerTomatoUpgrade1", burger.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(tomato == null);
		Assert.NotNull(g.Find("runTimeData/tomato"));

		Assert.True(g.WaitForOrder("burger+tikki+tomato"));
		CustomerHandling customer = Game.Wanted("burger+tikki+tomato").parent.parent.GetComponent<CustomerHandling>();
		g.Do("tap runTimeData/burger+tikki+tomato", "wait 0.6");
		Assert.Null(g.Find("runTimeData/burger+tikki+tomato"));
		Assert.Equal(6 + 6 + 5, g.Get<DataEntry>("PlayMode").itemPricetoPay("burger+tikki+tomato"));
		Assert.True(customer.bill_obj.activeSelf);
		Assert.Equal(17, customer.bill_obj.GetComponent<onBillClick>().payAmount);
	}

	[Fact]
	public void KetchupSaucesTheFirstHotdogAndStaysWhileNoHotdogTakesNothing()
	{
		Game g = new Game();
		PlayerPrefs.SetInt("isSauceBought", 1);
		PlayerPrefs.SetInt("ketchupUpdateNo_first", 1);
		g.Play(22);
		g.Do("tap kitchen/ketchup");
		Assert.Null(g.Find("runTimeData/sausage+sas+sauce"));
		g.Make(false);
		g.Do("tap kitchen/ketchup");
		Assert.NotNull(g.Find("runTimeData/sausage+sas+sauce"));
		Assert.True(g.Find("kitchen/ketchup").activeSelf);
	}
}

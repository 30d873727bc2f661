using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

public class CoinTests : SceneTest
{
	private List<Nugget> Nuggets(int count, int value)
	{
		this.scene.tiles[0].nuggetValue = value;
		List<Nugget> nuggets = new List<Nugget>();
		for (int i = 0; i < count; i++)
		{
			Nugget nugget = this.scene.level.CreateNugget(new Vector3(i, 0f, 0f));
			nugget.Initialize(this.scene.tiles[0], null, i);
			nuggets.Add(nugget);
		}
		return nuggets;
	}

	private static List<string> Popups()
	{
		List<string> texts = new List<string>();
		foreach (PopUpMessage message in Object.FindObjectsOfType<PopUpMessage>())
		{
			texts.Add(message.GetComponentInChildren<TMP_Text>().text);
		}
		return texts;
	}

	[Fact]
	public void WithFullVitalityANuggetSellsForCoinsAndVanishes()
	{
		this.scene.Activate();
		this.scene.player.vitality = 10;
		List<Nugget> nuggets = this.Nuggets(1, 10);
		this.scene.level.SellNuggets(nuggets, new Vector3(0f, 1f, 0f), new Vector3(1f, 2f, 3f), true);
		Assert.Equal(10, this.scene.level.earnedCoins);
		Assert.Contains("<color=#ffff00>+10</color> x10", CoinTests.Popups());
		EngineLoop.Step(40);
		Assert.True(nuggets[0] == null);
	}

	[Fact]
	public void BelowFullVitalityNuggetsAreCollectedOneAfterAnotherAsVitality()
	{
		this.scene.Activate();
		List<Nugget> nuggets = this.Nuggets(2, 3);
		Vector3 point = new Vector3(0f, 1f, 0f);
		this.scene.level.SellNuggets(nuggets, point, new Vector3(1f, 2f, 3f), true);
		Assert.Equal(6, this.scene.player.vitality);
		Assert.Equal(0, this.scene.level.earnedCoins);
		Assert.Equal(2, CoinTests.Popups().FindAll(text => text == "<color=#ffff00>+3</color>").Count);
		EngineLoop.Step(13);
		Assert.Equal(point, nuggets[0].transform.position);
		Assert.NotEqual(point, nuggets[1].transform.position);
		EngineLoop.Step(40);
		Assert.True(nuggets[0] == null && nuggets[1] == null);
	}

	[Fact]
	public void PayingMoreThanTheBalanceTakesWhatThereIsAndCountsTheCounterDown()
	{
		this.scene.Activate();
		this.scene.player.state.coins = 30;
		Assert.Equal(30, this.scene.level.SpendCoins(50));
		Assert.Equal(0, this.scene.player.state.coins);
		TMP_Text counter = this.scene.mainUI.transform.Find("Coins").GetComponent<TMP_Text>();
		EngineLoop.Step(10);
		Assert.InRange(int.Parse(counter.text), 1, 29);
		EngineLoop.Step(30);
		Assert.Equal("0", counter.text);
		this.scene.player.state.coins = 10;
		this.scene.level.SellVitalNuggets(2, 3);
		Assert.Equal(4, this.scene.player.state.coins);
		Assert.Equal(2, CoinTests.Popups().FindAll(text => text == "<color=#f7d233>3</color>").Count);
	}

	[Fact]
	public void APopupFreesItsSlotAfterItsLifetimeAndAFullPoolDropsMessages()
	{
		this.scene.Activate();
		for (int i = 0; i < 5; i++)
		{
			this.scene.mainUI.PopupMessage(Vector3.zero, "m" + i, Color.white);
		}
		Assert.Equal(new[] { "m0", "m1", "m2", "m3" }, CoinTests.Popups().ToArray());
		EngineLoop.Step(80);
		Assert.Empty(CoinTests.Popups());
		this.scene.mainUI.PopupMessage(Vector3.zero, "again", Color.white);
		Assert.Equal(new[] { "again" }, CoinTests.Popups().ToArray());
	}
}

/*
 * Drives shop tiles and hire buttons in an example scene by sending OnTriggerEnter with the
 * player's collider, which stands in for a physics contact. The helpers set every field before
 * calling Activate, and EngineLoop.Step advances frames so delayed unlocks and destroyed objects
 * can be checked.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
	private ShopTile shop;

	private Purchasable purchase;

	/// <summary>
	/// Builds the Shop &gt; Purchase &gt; Price hierarchy, and the Purchasable reaches the ShopTile
	/// through its tile field.
	/// </summary>
	private void AddShop(int cost)
	{
		GameObject shopObject = this.scene.Root("Shop");
		this.shop = shopObject.AddComponent<ShopTile>();
		this.shop.cost = cost;
		GameObject purchaseObject = ExampleScene.Child(shopObject, "Purchase");
		ExampleScene.Child(purchaseObject, "Price").AddComponent<TextMeshProUGUI>();
		this.purchase = purchaseObject.AddComponent<Purchasable>();
		this.purchase.Set("tile", this.shop);
		this.scene.Activate();
	}

	private void Enter(int coins)
	{
		// Coins are set first so the trigger handler sees exactly this balance when it runs.
		this.scene.player.state.coins = coins;
		this.purchase.gameObject.SendMessage("OnTriggerEnter", this.scene.player.GetComponent<Collider>());
	}

	[Fact]
	public void PricesComeFromTheTableForEarlyLevelsAndFromTheFormulaPastIt()
	{
		PriceModelSO model = ScriptableObject.CreateInstance<PriceModelSO>();
		model.Set("increments", new float[] { 10f, 20f, 30f });
		ShopTile tile = new GameObject("Shop").AddComponent<ShopTile>();
		// Level 1 is expected to read the second table entry (20), and level 5, past the
		// three-entry table, must give 152.
		tile.Set("priceModel", model).Set("basePrice", 100).Set("level", 1);
		Assert.Equal(20, tile.upgradePrice);
		tile.Set("level", 5);
		Assert.Equal(152, tile.upgradePrice);
	}

	[Fact]
	public void APartPaymentCountsDownAndMoreCoinsThanTheRestUnlockAtOnce()
	{
		this.AddShop(50);
		this.Enter(0);
		Assert.Equal(50, this.shop.debt);
		// All 20 coins are spent against the debt of 50, which leaves 30 owed and the purchase
		// still open.
		this.Enter(20);
		Assert.Equal(0, this.scene.player.state.coins);
		Assert.Equal(30, this.shop.debt);
		EngineLoop.Step(60);
		Assert.Equal("30", this.purchase.GetComponentInChildren<TMP_Text>().text);
		Assert.True(this.purchase.gameObject.activeSelf);
		// The 45 coins cover the 30 still owed, so 15 go back to the player and the purchase hides
		// at once, without waiting for a countdown.
		this.Enter(45);
		Assert.Equal(15, this.scene.player.state.coins);
		Assert.Equal(0, this.shop.debt);
		Assert.False(this.purchase.gameObject.activeSelf);
	}

	[Fact]
	public void AnExactPaymentUnlocksWhenTheCountdownEnds()
	{
		this.AddShop(50);
		this.Enter(50);
		Assert.Equal(0, this.scene.player.state.coins);
		// After 25 frames the purchase is still shown, and the unlock only lands within the next
		// 35 frames.
		EngineLoop.Step(25);
		Assert.True(this.purchase.gameObject.activeSelf);
		EngineLoop.Step(35);
		// The true argument is needed because the purchase object is inactive by now, and Unity
		// would otherwise skip its children.
		Assert.Equal("0", this.purchase.GetComponentInChildren<TMP_Text>(true).text);
		Assert.False(this.purchase.gameObject.activeSelf);
	}

	private HireButton AddHireButton()
	{
		AIUnit prefab = ExampleScene.Child(this.scene.prefabs, "Hire").AddComponent<AIUnit>();
		prefab.id = 2;
		HireButton button = this.scene.Root("HireButton").AddComponent<HireButton>();
		button.Set("cost", 15).Set("unit", prefab);
		this.scene.Activate();
		return button;
	}

	[Fact]
	public void HiringWithEnoughCoinsPaysClearsTheLoadAndAddsAWorkerAtThePlayer()
	{
		HireButton button = this.AddHireButton();
		CompUnit carrier = this.scene.player.GetComponent<CompUnit>();
		GameObject thing = new GameObject("Thing");
		carrier.things.Add(thing);
		this.scene.player.state.coins = 20;
		this.scene.player.transform.position = new Vector3(2f, 0f, 3f);
		button.gameObject.SendMessage("OnTriggerEnter", this.scene.player.GetComponent<Collider>());
		EngineLoop.Step(1);
		Assert.Equal(5, this.scene.player.state.coins);
		Assert.Empty(carrier.things);
		// Destroyed Unity objects compare equal to null, which is how this checks that both the
		// carried thing and the button were removed.
		Assert.True(thing == null && button == null);
		UnitController worker = Level.FindUnit(2);
		Assert.NotNull(worker);
		Assert.Equal(new Vector3(2f, 0f, 3f), worker.transform.position);
		Assert.Same(this.scene.mainUI.sfx.Recruit, AudioManager.source.lastPlayed);
	}

	[Fact]
	public void HiringWithoutEnoughCoinsOnlyUsesUpTheButton()
	{
		HireButton button = this.AddHireButton();
		this.scene.player.state.coins = 10;
		button.gameObject.SendMessage("OnTriggerEnter", this.scene.player.GetComponent<Collider>());
		EngineLoop.Step(1);
		Assert.Equal(10, this.scene.player.state.coins);
		Assert.Null(Level.FindUnit(2));
		Assert.True(button == null);
	}
}

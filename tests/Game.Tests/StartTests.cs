/*
 * Checks level start-up: tiles register with Level by index, and Play finishes over several frames
 * rather than at once, with its progress reported in the log.
 */
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void PlayFindsOneTileAFrameAndStartsTheLevelWithATileForSale()
	{
		MapTile forSale = ExampleScene.Child(ExampleScene.Child(this.scene.map, "Tile2"), "MapTile").AddComponent<MapTile>();
		forSale.cost = 40;
		forSale.unlockableId = 0;
		this.scene.Activate();
		string log = SceneTest.Output(delegate
		{
			this.scene.level.Play();
			// Play returns before the level is ready, and readiness must arrive within ten steps.
			Assert.False(this.scene.level.isReady);
			Assert.True(EngineLoop.RunUntil(() => this.scene.level.isReady, 10));
		});
		Assert.Contains("Tile 0 found 1 nuggets", log);
		Assert.Contains("Tile 1 found 2 nuggets", log);
		Assert.Same(this.scene.tiles[1], Level.FindTile(1));
		Assert.Equal(2, this.scene.tiles[1].nuggetList.Count);
		Assert.Same(this.scene.level, Main.cLevel);
	}

	[Fact]
	public void ASecondTileUnderTheSameParentIndexIsLoggedAsOverwritten()
	{
		GameObject twin = ExampleScene.Child(this.scene.tiles[0].transform.parent.gameObject, "Twin");
		twin.AddComponent<MapTile>();
		// Tile 0 and the twin share a parent, so the twin's registration replaces tile 0 and is
		// logged.
		string log = SceneTest.Output(this.scene.Activate);
		Assert.Contains("Tile 0 got overwritten!", log);
		Assert.Same(twin.GetComponent<MapTile>(), Level.FindTile(0));
	}
}

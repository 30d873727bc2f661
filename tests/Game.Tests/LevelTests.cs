using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	private MapTile AddUnlockableTile(int id, int unlockableId)
	{
		MapTile tile = ExampleScene.Child(ExampleScene.Child(this.scene.map, "Tile2"), "MapTile").AddComponent<MapTile>();
		tile.id = id;
		tile.unlockableId = unlockableId;
		tile.cost = 50;
		return tile;
	}

	[Fact]
	public void TilesMonumentsAndUnitsAreFoundByIdUntilTheyLeave()
	{
		this.scene.Activate();
		Assert.Same(this.scene.tiles[1], Level.FindTile(1));
		Assert.Same(this.scene.monument, Level.FindMonument(0));
		Assert.Same(this.scene.worker, Level.FindUnit(1));
		Assert.Same(this.scene.player, Level.FindUnit(0));
		Assert.Null(Level.FindTile(5));
		this.scene.tiles[1].gameObject.SetActive(false);
		this.scene.worker.gameObject.SetActive(false);
		this.scene.monument.gameObject.SetActive(false);
		Assert.Null(Level.FindTile(1));
		Assert.Null(Level.FindUnit(1));
		Assert.Null(Level.FindMonument(0));
	}

	[Fact]
	public void AnUnlockableTileIsFoundInTheUnlockableListAndLeavesItsOwnSlot()
	{
		MapTile tile = this.AddUnlockableTile(2, 1);
		this.scene.Activate();
		Assert.Same(tile, Level.FindTile(2));
		tile.gameObject.SetActive(false);
		Assert.Null(Level.FindTile(2));
	}

	[Fact]
	public void NuggetsGetGrowingIdsAndStayInStepWithTheirTile()
	{
		this.scene.Activate();
		Nugget first = this.scene.level.CreateNugget(new Vector3(1f, 2f, 3f));
		Nugget second = this.scene.level.CreateNugget(Vector3.zero);
		Assert.Equal(first.id + 1, second.id);
		Assert.Same(this.scene.level.runtimeObjects, first.transform.parent);
		Assert.Equal(new Vector3(1f, 2f, 3f), first.transform.localPosition);
		MapTile tile = this.scene.tiles[0];
		tile.Process(Color.red, new List<Nugget> { first }, first.transform, 0);
		Level.RegisterNugget(first);
		Assert.True(first.registered);
		Level.UnregisterNugget(first);
		Assert.False(first.registered);
		Assert.DoesNotContain(first, tile.nuggetList);
	}

	[Fact]
	public void EachFrameTilesGetThePlayerAndDugNuggetsTakeTheirTilesColour()
	{
		this.scene.Activate();
		Assert.True(this.scene.Play());
		this.scene.player.transform.position = new Vector3(3f, 0f, 4f);
		EngineLoop.Step(1);
		Assert.Equal(5f, this.scene.tiles[0].playerDistance, 3);
		Nugget nugget = this.scene.level.CreateNugget(Vector3.zero);
		this.scene.level.ProcessFragments(this.scene.tiles[1].transform, Color.green, new List<Nugget> { nugget });
		Assert.Contains(nugget, this.scene.tiles[1].nuggetList);
		Assert.Same(this.scene.tiles[1], nugget.tile);
		Assert.Equal(Color.green, nugget.GetComponent<MeshRenderer>().material.color);
	}

	[Fact]
	public void MineDepthCountsUpAndFragmentNamesDiffer()
	{
		this.scene.Activate();
		string log = SceneTest.Output(this.scene.level.SetMineDepth);
		Assert.Equal(1, this.scene.player.mineDepth);
		Assert.Contains("Mine Depth: 1", log);
		string first = Level.FragmentName();
		Assert.EndsWith(".fl", first);
		Assert.NotEqual(first, Level.FragmentName());
	}
}

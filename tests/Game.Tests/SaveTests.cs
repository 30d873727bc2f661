using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using TMPro;
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
	[System.Serializable]
	private class Other
	{
		public int levelIndex = 1;
	}

	private string LevelFile
	{
		get
		{
			return Path.Combine(Application.persistentDataPath, Level.FragmentName());
		}
	}

	[Fact]
	public void ALevelSaveIsReadBackIntoThePlayerAndANewGameResetsIt()
	{
		this.scene.Activate();
		PlayerController player = this.scene.player;
		player.state.level = 3;
		player.state.nuggets = 7;
		SaveLoad.load = true;
		string path = this.LevelFile;
		using (FileStream file = File.Create(path))
		{
			this.scene.level.SaveToFile(new BinaryFormatter(), file);
		}
		player.state.level = 0;
		player.state.nuggets = 0;
		using (FileStream file = File.OpenRead(path))
		{
			this.scene.level.LoadFromFile(new BinaryFormatter(), file);
		}
		Assert.True(SaveLoad.save);
		Assert.True(this.scene.level.isReady);
		Assert.Equal(3, player.state.level);
		Assert.Equal(7, player.state.nuggets);
		this.scene.level.InitializeWithoutFile();
		Assert.False(SaveLoad.save);
		Assert.Equal(0, player.state.level);
	}

	[Fact]
	public void ALevelFileHoldingAnotherTypeIsRefused()
	{
		this.scene.Activate();
		string path = this.LevelFile;
		using (FileStream file = File.Create(path))
		{
			new BinaryFormatter().Serialize(file, new SaveTests.Other());
		}
		using (FileStream file = File.OpenRead(path))
		{
			Assert.Throws<SerializationException>(() => this.scene.level.LoadFromFile(new BinaryFormatter(), file));
		}
	}

	[Fact]
	public void CoinsSavedOnQuitAreLoadedAndShownInTheNextRun()
	{
		this.scene.Activate();
		this.scene.player.state.coins = 42;
		Application.Quit();
		Assert.True(File.Exists(Path.Combine(this.folder, "SaveData")));
		EngineLoop.Reset();
		ExampleScene next = ExampleScene.Build();
		next.Activate();
		Assert.Equal(42, next.player.state.coins);
		EngineLoop.Step(40);
		Assert.Equal("42", next.mainUI.transform.Find("Coins").GetComponent<TMP_Text>().text);
	}

	[Fact]
	public void ADamagedCoinFileIsLoggedAndTheCoinsStayAtTheirDefault()
	{
		Directory.CreateDirectory(this.folder);
		File.WriteAllBytes(Path.Combine(this.folder, "SaveData"), new byte[] { 1, 2, 3, 4 });
		string log = SceneTest.Output(this.scene.Activate);
		Assert.Contains("No saved data found", log);
		Assert.Equal(0, this.scene.player.state.coins);
	}

	[Fact]
	public void OnlyAGrantedRewardRefreshesTheCoinDisplay()
	{
		this.scene.Activate();
		TMP_Text counter = this.scene.mainUI.transform.Find("Coins").GetComponent<TMP_Text>();
		this.scene.player.state.coins = 25;
		this.scene.core.GiveReward("REWARD", false);
		this.scene.core.GiveReward("OTHER", true);
		EngineLoop.Step(40);
		Assert.NotEqual("25", counter.text);
		this.scene.core.GiveReward("REWARD", true);
		EngineLoop.Step(40);
		Assert.Equal("25", counter.text);
	}
}

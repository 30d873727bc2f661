using System;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for one small scene. It builds the scene, wakes it, starts the
/// level, runs frames until the level is ready, and quits, printing what the game logs.
/// </summary>
internal static class Program
{
	private static int Main(string[] args)
	{
		ExampleScene scene = ExampleScene.Build();
		Console.WriteLine("Scene loaded; coins in the save folder " + Application.persistentDataPath);
		scene.Activate();
		Console.WriteLine("Coins: " + scene.player.state.coins);
		scene.level.Play();
		while (!scene.level.isReady && Time.frameCount < 100)
		{
			Console.WriteLine("-- frame " + Time.frameCount);
			EngineLoop.Step(1);
		}
		if (!scene.level.isReady)
		{
			Console.WriteLine("The level did not start.");
			return 1;
		}
		Console.WriteLine("Level started at player level " + scene.player.state.level + " after frame " + Time.frameCount);
		Console.WriteLine("Quitting with " + scene.player.state.coins + " coins");
		Application.Quit();
		return 0;
	}
}

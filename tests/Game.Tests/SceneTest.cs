using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, a fresh save folder and the start's own scene, built
/// but not yet woken.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		EngineLoop.Reset();
		this.folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Application.SetPersistentDataPath(this.folder);
		this.scene = ExampleScene.Build();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		if (Directory.Exists(this.folder))
		{
			Directory.Delete(this.folder, true);
		}
	}

	/// <summary>
	/// Runs the action and returns what it wrote to the console.
	/// </summary>
	protected static string Output(Action action)
	{
		TextWriter original = Console.Out;
		StringWriter writer = new StringWriter();
		Console.SetOut(writer);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(original);
		}
		return writer.ToString();
	}

	internal readonly ExampleScene scene;

	protected readonly string folder;
}

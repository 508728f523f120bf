using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Empties the stand-in's scene before each test and keeps what the game prints.</summary>
public abstract class SceneTest : IDisposable
{
	protected readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest()
	{
		Host.Clear();
		Console.SetOut(printed);
	}

	public void Dispose() => Console.SetOut(console);

	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / GameScene.Step); i++) Host.Frame(GameScene.Step);
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host started on a save folder, driven with its own commands.</summary>
public sealed class Run : IDisposable
{
	public readonly string Folder;
	public readonly string Started;

	public Run(string folder = null)
	{
		Folder = folder ?? Path.Combine(Path.GetTempPath(), "wordgame-test-" + Guid.NewGuid().ToString("N"));
		UnityEngine.Random.source = new System.Random(5);
		Started = Capture(() => Program.Start(Folder));
	}

	public string Do(params string[] commands) { return Capture(() => { foreach (string c in commands) Program.Command(c); }); }

	/// <summary>From the main menu into the game, after its first frame.</summary>
	public string Play() { return Do("press NOPE!", "press PLAY", "wait 0.1"); }

	public static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>The letters in the scene, in the order they fell.</summary>
	public static Transform[] Letters() { return Engine.SceneObjects().Where(g => g.tag == "alphabet").Select(g => g.transform).ToArray(); }

	public string Click(Transform letter)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(letter.position);
		return Do(FormattableString.Invariant($"click {p.x} {p.y}"));
	}

	public const string Enter = "click 100 1750", Pause = "click 960 1750";

	public void Dispose()
	{
		Do("quit");
		if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
	}
}

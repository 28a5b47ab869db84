// The host: does Unity's part for the game. It registers and builds the two scenes, reads commands
// from standard input, steps frames of 1/30 s with that input, and prints what the GUI drew.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordGame"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
		if (!Engine.quit) Command("quit");
	}

	/// <summary>Loads Main_Menu with the saves of that folder and prints its first frame.</summary>
	public static void Start(string saveFolder)
	{
		Engine.Reset();
		Screen.width = 1080;
		Screen.height = 1920;
		Application.persistentDataPath = saveFolder;
		Engine.RegisterScene("Main_Menu", Scenes.MainMenu);
		Engine.RegisterScene("Scene1", Scenes.Scene1);
		Engine.Load(0);
		Engine.Step();
		Print();
	}

	public static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length == 0 ? "" : w[0])
		{
			case "press":
				Engine.pressed = line.Trim().Substring(5).Trim();
				Engine.Step();
				break;
			case "click":
				Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
				Engine.keys.Add("mouse 0");
				Engine.Step();
				break;
			case "key":
				Engine.keys.Add(w[1]);
				Engine.Step();
				break;
			case "swipe":
				Vector2 from = new Vector2(Number(w[1]), Number(w[2])), to = new Vector2(Number(w[3]), Number(w[4]));
				TouchFrame(TouchPhase.Began, from, new Vector2());
				TouchFrame(TouchPhase.Moved, to, to - from);
				TouchFrame(TouchPhase.Ended, to, new Vector2());
				break;
			case "wait":
				for (int frames = (int)Math.Ceiling(Number(w[1]) / Engine.frameStep - 0.001); frames > 0 && !Engine.quit; frames--) Engine.Step();
				break;
			case "objects":
				foreach (GameObject go in Engine.SceneObjects())
				{
					Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
					AudioSource audio = go.GetComponent<AudioSource>();
					Console.WriteLine(FormattableString.Invariant($"{go.name} {go.tag} {p.x:0},{p.y:0}") + (audio && audio.mute ? " muted" : ""));
				}
				return;
			case "quit":
				Application.Quit();
				Engine.EndFrame();
				return;
			default:
				Console.WriteLine("commands: press TEXT, click X Y, key NAME, swipe X1 Y1 X2 Y2, wait SECONDS, objects, quit");
				return;
		}
		Print();
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void TouchFrame(TouchPhase phase, Vector2 position, Vector2 delta)
	{
		Engine.touches = new[] { new UnityEngine.Touch { phase = phase, position = position, deltaPosition = delta } };
		Engine.Step();
	}

	/// <summary>The GUI lines of the last frame, then each GUIText with its viewport position.</summary>
	static void Print()
	{
		foreach (string line in Engine.lines) Console.WriteLine(line);
		foreach (GUIText text in Engine.Live<GUIText>().Where(t => t.text != null))
			Console.WriteLine(FormattableString.Invariant($"Text: {text.text} at {text.transform.position.x:0.00},{text.transform.position.y:0.00}"));
	}
}

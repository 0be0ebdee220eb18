// Test helper: starts the game at a scene through the host's own builders and commands, with a
// fresh prefs file, and reads what it printed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static bool registered;

	/// <summary>Loads the scene with these prefs lines (`int isGuideOpen 0`) and runs one frame.</summary>
	public static void Start(string scene, params string[] prefs)
	{
		Engine.Echo = false;
		Engine.Quit = false;
		Engine.Lines.Clear();
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs);
		PlayerPrefs.UseFile(file);
		Input.acceleration = Vector3.zero;
		LoadLevel.name = null;
		LoadLevel.isSelectLevel = false;
		GameMenuValue.isHelpScene = false;
		GameMenuValue.isPause = false;
		GameMenuValue.ReadSettingInfo();
		if (!registered) { Scenes.Register(); Engine.RegisterScene("Empty", () => { }); registered = true; }
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	/// <summary>Runs host commands, one a line, and returns what they printed.</summary>
	public static string Do(string commands)
	{
		StringWriter output = new StringWriter();
		int start = Engine.Lines.Count;
		foreach (string line in commands.Split('\n')) Commands.Run(line, output);
		return output + string.Join("\n", Engine.Lines.GetRange(start, Engine.Lines.Count - start));
	}

	public static GameObject Get(string name) { return Commands.Active(name); }

	public static string Text(string name) { return Get(name).GetComponent<UILabel>().text; }

	/// <summary>No script threw and no scene was missing.</summary>
	public static void NoErrors() { Assert.DoesNotContain(Engine.Lines, l => l.StartsWith("error:")); }
}

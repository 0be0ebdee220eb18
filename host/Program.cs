// The start: plays the engine's part. It registers a builder for each scene, loads LogoScene, then
// runs frames and takes typed commands, one a line (see README).
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		PlayerPrefs.UseFile(args.Length > 0 ? args[0] : null);
		Scenes.Register();
		Engine.LoadScene("LogoScene");
		// One frame, as a test's start runs: the splash is drawn before the first command.
		Engine.Frame();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "quit") break;
			Commands.Run(line, Console.Out);
		}
		return 0;
	}
}

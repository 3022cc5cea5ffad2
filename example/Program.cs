// Plays a scene of the game from typed commands: dotnet run --project example -- <scene>
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1 || !Scenes.Has(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- <scene>; scenes: " + string.Join(", ", Scenes.Names));
			return 2;
		}
		Host host = new Host(Console.Out);
		host.Load(args[0]);
		string line;
		while (!host.Stopped && (line = Console.ReadLine()) != null)
			host.Run(line);
		// Unity, too, writes the saved settings when the game quits.
		PlayerPrefs.Save();
		return 0;
	}
}

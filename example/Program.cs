// The start: plays Unity's part. Loads scene 0 and reads one command a line from standard input
// until its end or Application.Quit (see Host.Execute). An optional argument seeds Random.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount, "PlayerPrefs.txt");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Host.Execute(line);
	}
}

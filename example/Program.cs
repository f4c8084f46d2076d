// The example's start: it stands in for the Unity player. It loads the first scene, then runs the player's
// commands from standard input, one a line, until the input ends or the game quits.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Player.Start();
		if (!Console.IsInputRedirected)
		{
			Console.WriteLine("tap NAME | click | swipe left|right|up|down | key Escape|S|Space | wait SECONDS | show");
		}
		string sLine;
		while (!Host.bQuitting && (sLine = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected) Console.WriteLine("> " + sLine);
			Player.Run(sLine, Console.Out);
		}
		if (Host.bQuitting) Console.WriteLine("quit");
	}
}

// Starts the game on the store named first (google, amazon or samsung; google when none) and
// carries out the steps that follow, printing what is on screen after each:
//   tap:NAME    taps the button of that name (press:NAME presses it, as the save-me meter is held)
//   second      runs one second of frames
//   die         drops the player's health to 0
//   back        presses the phone's back key
//   go:SCREEN   goes to a screen (circuit_chaser, stats, options, credit, buy_circuits, facebook, upgrade)
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		iap_type store = iap_type.google;
		int first = args.Length > 0 && Enum.TryParse(args[0], out store) ? 1 : 0;
		Screen.width = 480;
		Scenes.Start(store);
		Scenes.Print();
		for (int i = first; i < args.Length; i++)
		{
			string[] step = args[i].Split(':');
			Console.WriteLine("> " + args[i]);
			switch (step[0])
			{
			case "tap": Scenes.Tap(step[1]); break;
			case "press": Scenes.Tap(step[1], "OnPress"); break;
			case "second": Scenes.Second(); break;
			case "die": Player_Health.Reference.health = 0; Scenes.Frame(); break;
			case "back": Scenes.Back(); break;
			case "go": Scenes.Go(step[1]); break;
			default: Console.WriteLine("unknown step " + args[i]); return 1;
			}
			Scenes.Print();
		}
		return 0;
	}
}

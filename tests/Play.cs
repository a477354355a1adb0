using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, as they do in the game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh on the Google store, unpaid, with nothing stored, as the example does.</summary>
public abstract class Play
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		GoogleIAB.paid = AmazonIAP.paid = SamsungIAP.paid = false;
		Console.SetOut(output);
		Scenes.Start(iap_type.google);
	}

	protected int Printed(string text) { return output.ToString().Split('\n').Count(l => l.Contains(text)); }
	protected static bool Shown(string name) { return GameObject.Find(name); }
	protected static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	protected static void Frames(int count) { for (int i = 0; i < count; i++) Scenes.Frame(); }
	protected static In_Game_And_Pause Game { get { return In_Game_And_Pause.Reference; } }

	/// <summary>Health drops to 0 and the save-me offer comes up.</summary>
	protected static void Die()
	{
		Player_Health.Reference.health = 0;
		Scenes.Frame();
	}

	/// <summary>With no save-me owned, the offer to buy one is declined: the death menu.</summary>
	protected static void ToDeathMenu()
	{
		Die();
		Scenes.Tap("sm_button");
		Scenes.Tap("sm_no");
	}
}

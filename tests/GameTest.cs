using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the example afresh and plays it with its typed commands.
public abstract class GameTest
{
	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		MenuManager.LevelNo = 0;
		GameManager.NextLevel = false;
		ScoreManager.earning = ScoreManager.score = 0;
		GunManager.GunNo = 0;
		AudioListener.volume = 1;
		Game.Start ();
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Game.Do (line);
	}

	// What the commands print.
	protected static string Printed (params string[] lines)
	{
		TextWriter console = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			Do (lines);
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	protected static void Play (int level)
	{
		Do ("press imagediscription.leveldiscription " + level, "press MenuManager.ClassicPlay", "press GameManager.PlayButton");
	}

	protected static void Shoot (string prefix, int count)
	{
		for (int i = 1; i <= count; i++)
			Do ("shoot " + prefix + i);
	}

	protected static T Script<T> () where T : Object
	{
		return Object.FindObjectOfType<T> ();
	}

	protected static GameManager Manager { get { return Script<GameManager> (); } }
}

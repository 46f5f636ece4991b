using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the state of a new phone and drives the game through the start's commands.
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Time.timeScale = AudioListener.volume = 1;
		PlayerPrefs.DeleteAll();
		PlayGameServices.signOut();
		mute.mute1 = GSConfig.isSignG = WebViewTest.ismoreGamesShowing = false;
		gameConfigs.ForMobile = true;
		mynewmeu.LevelNum = mynewmeu.levelstoopen = mynewmeu.numbers = BikeSelection.levelselected = MotorControl.score = MotorControl.totalscore = 0;
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Host.Run(line);
	}

	// What was logged since the last call.
	protected string Log()
	{
		string text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	// The lines logged since the last call, less the commands' echoes, that begin with start.
	protected string[] Said(string start = "")
	{
		return Log().Split('\n').Where(line => line != "" && !line.StartsWith(">") && line.StartsWith(start)).ToArray();
	}

	protected static GameObject Object(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	protected static Vector3 Position(string name)
	{
		return Object(name).transform.position;
	}

	// A race won, with its complete screen shown.
	protected static void Won()
	{
		Run("scene race", "wait 3", "send Results Rank1", "wait 4.5");
	}
}

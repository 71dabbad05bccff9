// Each test is a new start of the game at the start menu, played with the example's commands.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play
{
	protected readonly string prefsFile = Path.GetTempFileName ();

	protected Play ()
	{
		// Statics as a new process has them.
		controlls.Tilt = controlls.steering = controlls.arrows = false;
		Game.Start (prefsFile);
	}

	protected static void Do (params string[] commands)
	{
		foreach (var command in commands)
			Game.Run (command);
	}

	protected static void Hit (string name, int times)
	{
		for (var i = 0; i < times; i++)
			Do ("hit " + name);
	}

	// Car one, tilt controls, then the mode's tile.
	protected static void ToLevel (string mode)
	{
		Do ("tap play", "tap next", "tap tilt", "tap next", "tap " + mode);
	}

	protected static string[] buttons { get { return Engine.buttons.Select (b => b.style).ToArray (); } }

	protected static GameObject Find (string name)
	{
		return Engine.objects.FirstOrDefault (o => o.name == name);
	}

	protected static bool Shown (string name)
	{
		return Find (name)?.activeInHierarchy == true;
	}

	// The active objects whose names start with that, in scene order.
	protected static string[] Active (string prefix)
	{
		return Engine.objects.Where (o => o.activeInHierarchy && o.name.StartsWith (prefix)).Select (o => o.name).ToArray ();
	}

	protected static string Timer ()
	{
		return Find ("hud").GetComponent<UnityEngine.UI.Text> ().text;
	}
}

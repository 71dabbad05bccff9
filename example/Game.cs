// The host's commands: what a player does on the device (taps, time passing, the car touching
// things), and one status line after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	// A new start that reads back the PlayerPrefs saved in that file, at the start menu.
	public static void Start (string prefs)
	{
		// Reset also empties the scene list, so Register has to come after it. Open loads the
		// saved prefs before any scene's script can read them.
		Engine.Reset ();
		PlayerPrefs.Open (prefs);
		Scenes.Register ();
		Engine.Load (0);
		// One frame runs the menu's Awake, Start and OnGUI, so its buttons are recorded before the
		// first tap command.
		Frame ();
	}

	public static string Run (string command)
	{
		// Splits off the first word, so "hit cone" gives "hit" and "cone". A blank line gives no
		// words, so FirstOrDefault is null and the switch falls to default.
		var words = command.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		var argument = words.Length > 1 ? words[1] : "";
		switch (words.FirstOrDefault ()) {
		case "tap":
			// With no match the tuple comes back as default, whose style is null.
			var button = Engine.buttons.FirstOrDefault (b => b.style == argument);
			if (button.style == null)
				return "no button " + argument + " is drawn";
			// Taps the rect's centre: a rect of (100, 200, 300, 80) is tapped at (250, 240).
			// Frame's extra OnGUI pass hands the tap to the first button whose rect holds it.
			Engine.Tap (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
			Frame ();
			return Status ();
		case "wait":
			if (!float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
				return "wait takes seconds, e.g. wait 2.5";
			// Runs whole frames of unscaled step, about 150 of them for wait 2.5. Zero or negative
			// seconds runs no frames, and a quit stops the loop early.
			for (var t = 0f; t < seconds && !Engine.quit; t += Engine.step)
				Frame ();
			return Status ();
		case "hit":
			var car = Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == "CAR");
			// An empty argument matches nothing. The cone prefab is not in the objects, so only
			// scene cones, such as cone or cone(Clone), can match.
			var thing = Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o != car && argument != "" && o.name.StartsWith (argument));
			if (car == null)
				return "no car is driving here";
			if (thing == null)
				return "nothing active named " + argument + " here";
			Engine.Touch (car, thing);
			Frame ();
			return Status ();
		case "show":
			if (argument == "")
				return "active: " + string.Join (" ", Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.name)) + "\n" + Status ();
			var shown = Engine.objects.FirstOrDefault (o => o.name == argument);
			if (shown == null)
				return "nothing named " + argument + " here";
			return shown.name + (shown.activeInHierarchy ? "" : " (inactive)") + " position " + shown.transform.position + " angles " + shown.transform.eulerAngles + "\n" + Status ();
		case "prefs":
			return "prefs: " + string.Join (" ", PlayerPrefs.all.Select (p => p.Key + "=" + p.Value)) + "\n" + Status ();
		default:
			return "unknown command; try tap STYLE, wait SECONDS, hit NAME, show, show NAME, prefs";
		}
	}

	public static string Status ()
	{
		// This is the first Text in object order, which in a level is the HUD's.
		var timer = Engine.objects.Select (o => o.GetComponent<Text> ()).FirstOrDefault (t => t != null)?.text;
		return "scene " + Engine.level + " " + Engine.levelName
			+ " | textures: " + string.Join (" ", Engine.textures)
			+ " | buttons: " + string.Join (" ", Engine.buttons.Select (b => b.style))
			+ (string.IsNullOrEmpty (timer) ? "" : " | timer " + timer)
			+ " | volume " + AudioListener.volume.ToString (CultureInfo.InvariantCulture)
			+ " | time scale " + Time.timeScale.ToString (CultureInfo.InvariantCulture);
	}

	// A frame; after a load, the new scene's first frame too, so that what it draws can be tapped.
	static void Frame ()
	{
		// Load raises this count, so a change means the frame ended by building a new scene.
		var loads = Engine.loads;
		Engine.Frame ();
		if (Engine.loads != loads)
			Engine.Frame ();
	}
}

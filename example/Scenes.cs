// The ten scenes in build order, as the engine's scene files would hold them: the objects, the
// scripts on them and the fields those scripts use. Art and sound are blank, named placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
	// One skin for the menus and levels; its styles are named by role.
	static readonly GUISkin gameskin = Skin ("play", "right", "left", "moregames", "share", "yes", "no", "exit", "style8",
		"tilt", "tilt_on", "wheel", "wheel_on", "arrows", "arrows_on", "back", "next", "pause", "nextlevel", "retry", "home",
		"resume", "mode1", "mode2", "mode3", "mode4", "mode5", "mode6", "style28", "style29", "style30", "rate", "radio");
	/// <summary>
	/// Holds style0 to style14 followed by pause, resume, restart and home, so pause sits at
	/// position 15 of customStyles.
	/// </summary>
	static readonly GUISkin pauseskin = Skin (Enumerable.Range (0, 15).Select (i => "style" + i).Concat (new[] { "pause", "resume", "restart", "home" }).ToArray ());

	public static void Register ()
	{
		// The order of registration sets the build index: start menu is 0, the cone arenas are 4
		// to 7, checkpoint ride is 8 and free ride is 9. LoadScene and LoadLevel use these
		// indexes, and LoadScene by name uses these names.
		Engine.Register ("start menu", Menu);
		Engine.Register ("cars", Cars);
		Engine.Register ("controls", Controls);
		Engine.Register ("modes", Modes);
		// Each arena pairs its round script with its cone script and a time in seconds: 120, 90,
		// 150 or 100. The lambda builds nothing until Load calls it.
		Engine.Register ("cone arena", () => Cone<playercar, spawncones> (120));
		Engine.Register ("drift arena", () => Cone<friftarenPlaerCAR, driftarenaspawncone> (90));
		Engine.Register ("airport", () => Cone<AirportPlayerCAr, Airportspawning> (150));
		Engine.Register ("waterfront", () => Cone<waterfrontPLayerCAR, waterfrontspancones> (100));
		Engine.Register ("checkpoint ride", Checkpoints);
		Engine.Register ("free ride", FreeRide);
	}

	static void Menu ()
	{
		var menu = new GameObject ("menu");
		var script = menu.AddComponent<start_menu> ();
		script.bg = Art ("background");
		script.myskin = gameskin;
		script.musicobject = new GameObject ("music");
		script.exitTexure = Art ("exit_dialog");
		script.mySound = new AudioClip { name = "click" };
		script.mySource = menu.AddComponent<AudioSource> ();
	}

	static void Cars ()
	{
		var picker = new GameObject ("picker");
		var script = picker.AddComponent<carselection> ();
		var models = Enumerable.Range (1, 6).Select (i => new GameObject ("car" + i)).ToArray ();
		// Inactive cars get no messages and are not listed as active until something sets them
		// active.
		foreach (var model in models)
			model.SetActive (false);
		// The field names are the script's own, "foure" included.
		script.one = models[0];
		script.two = models[1];
		script.three = models[2];
		script.foure = models[3];
		script.five = models[4];
		script.six = models[5];
		script.carselectionskin = gameskin;
		script.carselect = Art ("select_car");
		script.bg = Art ("background");
		script.click = Click (picker);
	}

	static void Controls ()
	{
		var picker = new GameObject ("picker");
		var script = picker.AddComponent<controlls> ();
		script.controll_skin = gameskin;
		script.bg = Art ("background");
		script.controltexture = Art ("select_controls");
		script.click = Click (picker);
	}

	static void Modes ()
	{
		var picker = new GameObject ("picker");
		var script = picker.AddComponent<modeselction> ();
		script.modeskin = gameskin;
		script.bg = Art ("background");
		script.modeselect = Art ("select_mode");
		script.click = Click (picker);
	}

	// What every level has: six cars and their follow cameras, the script that picks one, the radio
	// and the HUD.
	static GameObject Level (out GameObject hud)
	{
		var usage = new GameObject ("level").AddComponent<CarUsage> ();
		// Engine.Set looks these names up by reflection, so each one must match a field exactly;
		// GetField gives null for any other name and SetValue then throws.
		string[] carFields = { "one", "two", "three", "foure", "five", "six" };
		string[] camFields = { "camone", "camtwo", "camthree", "camfour", "camfive", "camsix" };
		for (var i = 0; i < 6; i++) {
			// The CAR tag is what the hit command and Checkpoints look for. The 90 degree turn
			// reads back as angles (0, 90, 0).
			var car = new GameObject ("car" + (i + 1)) { tag = "CAR" };
			car.transform.rotation = Quaternion.Euler (0, 90, 0);
			var cam = new GameObject ("cam" + (i + 1));
			// Each camera starts at (0, 1, -3) and follows its own car.
			cam.transform.position = new Vector3 (0, 1, -3);
			var follow = cam.AddComponent<SmoothFollow> ();
			Engine.Set (follow, "target", car.transform);
			Engine.Set (follow, "rotationDamping", 3f);
			Engine.Set (follow, "heightDamping", 2f);
			Engine.Set (usage, carFields[i], car);
			Engine.Set (usage, camFields[i], cam);
		}
		var radio = new GameObject ("radio").AddComponent<radiochange> ();
		radio.sound1 = new GameObject ("station1");
		radio.sound2 = new GameObject ("station2");
		radio.sound3 = new GameObject ("station3");
		radio.sound4 = new GameObject ("station4");
		radio.changsound = gameskin;
		// This is the only Text in a level, so Status reads it as the timer, and Round hands the
		// same Text to the round script.
		hud = new GameObject ("hud");
		hud.AddComponent<Text> ();
		return usage.gameObject;
	}

	// A timed round on the level object: its overlays, skin, seconds, timer and HUD.
	static void Round<T> (float seconds) where T : MonoBehaviour, new()
	{
		// The round script joins CarUsage on the level object that Level returns.
		var round = Level (out var hud).AddComponent<T> ();
		Engine.Set (round, "clear", Art ("clear"));
		Engine.Set (round, "failed", Art ("failed"));
		Engine.Set (round, "pause", Art ("paused"));
		Engine.Set (round, "gameskin", gameskin);
		Engine.Set (round, "startime", seconds);
		Engine.Set (round, "timer", hud.GetComponent<Text> ());
		Engine.Set (round, "canvashide", hud);
	}

	// A cone round: the first cone in the arena, and the cone prefab that each collected one copies.
	static void Cone<TRound, TCone> (float seconds) where TRound : MonoBehaviour, new() where TCone : MonoBehaviour, new()
	{
		Round<TRound> (seconds);
		// Prefab keeps the object out of the scene, so it gets no calls. Its cone script's
		// conespawn points back at the prefab itself. Instantiate copies fields memberwise, so
		// every clone's conespawn also points at the prefab, not at the clone.
		var prefab = Engine.Prefab ("cone");
		Engine.Set (prefab.AddComponent<TCone> (), "conespawn", prefab);
		var cone = new GameObject ("cone");
		// The first cone is a scene object named "cone", so the hit command can find it.
		cone.transform.position = new Vector3 (20, 0.6f, -30);
		Engine.Set (cone.AddComponent<TCone> (), "conespawn", prefab);
	}

	// Thirty checkpoints that every car counts, the finish mark shown after the last, and an arrow
	// toward sixteen targets.
	static void Checkpoints ()
	{
		Round<playercarFree> (180);
		var finish = new GameObject ("finish");
		finish.SetActive (false);
		// Holds 31 entries: point1 to point30, each tagged with its own name, then the inactive
		// finish at index 30.
		var points = Enumerable.Range (1, 30).Select (i => new GameObject ("point" + i) { tag = "point" + i }).Append (finish).ToArray ();
		// Each of the six CAR objects gets its own maincar, but all of them share this one array.
		foreach (var car in Engine.objects.Where (o => o.tag == "CAR").ToArray ())
			car.AddComponent<maincar> ().points = points;
		var arrow = new GameObject ("arrow").AddComponent<ArrowDirection1> ();
		arrow.rotationSpeed = 5;
		for (var i = 0; i < 16; i++) {
			var target = new GameObject ("target" + (i + 1));
			// The sixteen targets sit 22.5 degrees apart on a circle of radius 50 around the
			// origin. Target 1 is at 45 degrees, about (35.36, 0, 35.36), and target 5 is at 135
			// degrees, about (35.36, 0, -35.36).
			var angle = (45 + i * 22.5f) * System.MathF.PI / 180;
			target.transform.position = new Vector3 (50 * System.MathF.Sin (angle), 0, 50 * System.MathF.Cos (angle));
			// The first field is plain "target", and the rest are target2 to target16.
			Engine.Set (arrow, i == 0 ? "target" : "target" + (i + 1), target.transform);
		}
	}

	// No timer: the untimed pause, objects on timers, and the empty light script.
	static void FreeRide ()
	{
		// Free ride puts the pause script, with the pause skin, on the level object instead of a
		// timed round.
		var script = Level (out var hud).AddComponent<pause> ();
		script.pausetexture = Art ("paused");
		script.mskin = pauseskin;
		script.hidecanvas = hud;
		var lamp = new GameObject ("lamp");
		lamp.SetActive (false);
		var activator = new GameObject ("timers").AddComponent<TimedObjectActivator> ();
		// The delays run from 5 to 60 seconds. The ReloadLevel entry needs no target, so it gets
		// null.
		activator.entries.entries = new[] {
			Entry (lamp, TimedObjectActivator.Action.Activate, 5),
			Entry (new GameObject ("sign"), TimedObjectActivator.Action.Deactivate, 10),
			Entry (new GameObject ("crate"), TimedObjectActivator.Action.Destroy, 15),
			Entry (null, TimedObjectActivator.Action.ReloadLevel, 60),
		};
		var smoke = new GameObject ("smoke");
		// The ember is parented to the smoke. Because m_DetachChildren is set, the ember can be
		// detached from the smoke, and Remove only takes children that are still attached.
		new GameObject ("ember").transform.parent = smoke.transform;
		var destructor = smoke.AddComponent<TimedObjectDestructor> ();
		Engine.Set (destructor, "m_TimeOut", 20f);
		Engine.Set (destructor, "m_DetachChildren", true);
		new GameObject ("light").AddComponent<plxonyourlight> ();
	}

	static TimedObjectActivator.Entry Entry (GameObject target, TimedObjectActivator.Action action, float delay)
	{
		return new TimedObjectActivator.Entry { target = target, action = action, delay = delay };
	}

	static GUISkin Skin (params string[] roles)
	{
		// Each role becomes a style of that name, in the given order. GUI.Button records that
		// name, and it is the name the tap command matches.
		return new GUISkin { customStyles = roles.Select (role => new GUIStyle { name = role }).ToArray () };
	}

	static Texture Art (string name)
	{
		// GUI.DrawTexture records this name, and Status lists it under textures.
		return new Texture { name = name };
	}

	static AudioSource Click (GameObject owner)
	{
		// The source goes on the owner, with its own clip named "click".
		var source = owner.AddComponent<AudioSource> ();
		source.clip = new AudioClip { name = "click" };
		return source;
	}
}

// One test a job of shared/PLAN.md (J1-J13), played from the start menu.
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : Play
{
	[Fact]
	public void StartMenuPlaysOpensLinksAndQuitsFromTheExitDialog ()
	{
		// A fresh start shows the music button, which the music and sound prefs can hide (see
		// RuleTests).
		Assert.True (Shown ("music"));
		Do ("tap moregames", "tap share", "tap exit", "tap rate");
		// Of the four taps, exactly three are expected to log a Google Play or Facebook URL.
		Assert.Equal (3, Engine.output.Count (line => line.StartsWith ("url opened: https://play.google.com/") || line.StartsWith ("url opened: http://www.facebook.com/")));
		// Dismissing the exit dialog with no returns to the menu, so play can then load scene 1.
		Do ("tap no", "tap play");
		Assert.Equal (1, Engine.level);
		// Back returns to scene 0, where exit and then yes both set the quit flag and keep the
		// level at 0.
		Do ("tap back", "tap exit", "tap yes");
		Assert.Equal (0, Engine.level);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void CarSelectionShowsOneCarAndStoresIt ()
	{
		// Two right taps from car one leave only car3 active.
		Do ("tap play", "tap right", "tap right");
		Assert.Equal (new[] { "car3" }, Active ("car"));
		Do ("tap next");
		Assert.Equal (2, Engine.level);
		// The chosen car's number is stored under the Car pref.
		Assert.Equal (3, PlayerPrefs.GetInt ("Car"));
	}

	[Fact]
	public void ControlSelectionStoresTheSchemeAndMovesOn ()
	{
		Do ("tap play", "tap next", "tap arrows");
		Assert.True (controlls.arrows);
		// Arrows is stored as 3 under the Controls pref.
		Assert.Equal (3, PlayerPrefs.GetInt ("Controls"));
		Do ("tap back");
		Assert.Equal (1, Engine.level);
		// Back from control selection goes to scene 1, and two nexts from there reach mode
		// selection at scene 3.
		Do ("tap next", "tap next");
		Assert.Equal (3, Engine.level);
	}

	[Fact]
	public void ModeTilesLoadTheirLevelsAndBackGoesToControls ()
	{
		// Tile n loads scene 3 + n, for example mode1 to 4 and mode6 to 9; pause then home goes
		// back to the menu before the next pass.
		for (var mode = 1; mode <= 6; mode++) {
			Do ("tap play", "tap next", "tap next", "tap mode" + mode);
			Assert.Equal (3 + mode, Engine.level);
			Do ("tap pause", "tap home");
		}
		Do ("tap play", "tap next", "tap next", "tap back");
		Assert.Equal (2, Engine.level);
	}

	[Theory]
	[InlineData ("tilt", 1)]
	[InlineData ("wheel", 2)]
	[InlineData ("arrows", 0)]
	public void LevelShowsTheSavedCarAndAppliesTheSavedControls (string scheme, int controller)
	{
		// This path picks car3 and the given scheme, then starts mode1.
		Do ("tap play", "tap right", "tap right", "tap next", "tap " + scheme, "tap next", "tap mode1");
		// The prefix "ca" matches both car and camera names, so only the car3 and cam3 pair may be
		// active.
		Assert.Equal (new[] { "car3", "cam3" }, Active ("ca"));
		// Tilt maps to controller 1, wheel to 2 and arrows to 0.
		Assert.Equal (controller, RCC_MobileButtons.controller);
		// Exactly one scheme flag is set, the one that was tapped.
		Assert.Equal (new[] { scheme == "tilt", scheme == "wheel", scheme == "arrows" }, new[] { controlls.Tilt, controlls.steering, controlls.arrows });
	}

	// Each cone round: clear at 19 cones, retry starts afresh, pause and resume, fail at time out;
	// the clock stops while the clear or pause screen shows.
	[Theory]
	[InlineData ("mode1", 4, "spawncones", 120)]
	[InlineData ("mode2", 5, "driftarenaspawncone", 90)]
	[InlineData ("mode3", 6, "Airportspawning", 150)]
	[InlineData ("mode4", 7, "waterfrontspancones", 100)]
	public void ConeRoundClearsFailsAndPauses (string mode, int level, string spawner, int seconds)
	{
		ToLevel (mode);
		Assert.Equal (level, Engine.level);
		// A fresh round's clock reads one second under its length, for example 120 becomes 119,
		// shown as "1:59.".
		Assert.StartsWith ((seconds - 1) / 60 + ":" + (seconds - 1) % 60 + ".", Timer ());
		Hit ("cone", 19);
		// This wait is ten times the round length, so the round would fail here if the clock kept
		// running behind the clear screen.
		Do ("wait " + seconds * 10);
		Assert.Equal (new[] { "clear" }, Engine.textures);
		Assert.Equal (new[] { "nextlevel", "retry", "home", "radio" }, buttons);
		Assert.Equal (1, PlayerPrefs.GetInt ("clear"));
		Assert.Equal (level, PlayerPrefs.GetInt ("leveldone"));
		// The clear screen mutes the listener, hides the HUD and slows time to 0.1.
		Assert.Equal ((0f, false, 0.1f), (AudioListener.volume, Shown ("hud"), Time.timeScale));

		Do ("tap retry");
		Assert.Empty (Engine.textures);
		// Each mode's spawner keeps its cone count in a static numberofcones field, read here by
		// type name, and retry resets it to 0.
		Assert.Equal (0, (int)typeof (spawncones).Assembly.GetType (spawner).GetField ("numberofcones").GetValue (null));

		Do ("tap pause", "wait " + seconds * 10);
		Assert.Equal (new[] { "paused" }, Engine.textures);
		Assert.Equal (new[] { "resume", "retry", "home", "radio" }, buttons);
		Assert.Equal (1, PlayerPrefs.GetInt ("Intestritial"));
		Assert.Equal ((0f, false, 0.1f), (AudioListener.volume, Shown ("hud"), Time.timeScale));
		// Clearing the flag lets the second pause show that every pause sets Intestritial again.
		PlayerPrefs.SetInt ("Intestritial", 0);
		Do ("tap resume", "wait 0.1");
		Assert.Equal ((1f, true, 1f), (AudioListener.volume, Shown ("hud"), Time.timeScale));
		Do ("tap pause");
		Assert.Equal (1, PlayerPrefs.GetInt ("Intestritial"));

		// After retry and two pauses, waiting one full round length is enough to run the clock
		// out.
		Do ("tap resume", "wait " + seconds);
		Assert.Equal (new[] { "failed" }, Engine.textures);
		Assert.Equal (new[] { "retry", "home", "radio" }, buttons);
		Assert.Equal (1, PlayerPrefs.GetInt ("over"));
		Do ("tap home");
		Assert.Equal (0, Engine.level);
	}

	[Fact]
	public void TimedRideFailsAtZeroAndPausesRetriesAndGoesHome ()
	{
		ToLevel ("mode5");
		Do ("wait 60");
		// A fresh ride reads "2:"; after 60 waits it reads "1:59.".
		Assert.StartsWith ("1:59.", Timer ());
		// A long wait while paused still leaves the pause buttons showing instead of the failed
		// screen.
		Do ("tap pause", "wait 1800");
		Assert.Equal (new[] { "resume", "retry", "home", "radio" }, buttons);
		Do ("tap retry");
		Assert.StartsWith ("2:", Timer ());
		Do ("wait 180");
		Assert.Equal (new[] { "failed" }, Engine.textures);
		Assert.Equal (1, PlayerPrefs.GetInt ("over"));
		Do ("tap retry", "tap pause", "tap resume", "wait 0.1");
		// Once resumed, only the pause and radio buttons are left.
		Assert.Equal (new[] { "pause", "radio" }, buttons);
		Do ("tap pause", "tap home");
		Assert.Equal (0, Engine.level);
	}

	[Fact]
	public void CheckpointShowsTheNextOneUpToTheFinish ()
	{
		ToLevel ("mode5");
		Assert.Equal (new[] { "point1" }, Active ("point"));
		Do ("hit point1");
		Assert.Equal (new[] { "point2" }, Active ("point"));
		// Checkpoints turn on one at a time; after point30 none remain active and only the finish
		// shows.
		for (var i = 2; i <= 30; i++)
			Do ("hit point" + i);
		Assert.Empty (Active ("point"));
		Assert.Equal (new[] { "finish" }, Active ("finish"));
	}

	[Fact]
	public void ArrowTurnsTowardTheCounterTargetWithTenDegreesPitch ()
	{
		ToLevel ("mode5");
		// After 3 waits the arrow has a pitch of 10 and a yaw of 45.
		Do ("wait 3");
		var angles = Find ("arrow").transform.eulerAngles;
		Assert.Equal (10, angles.x, 0.01);
		Assert.Equal (45, angles.y, 0.1);
	}

	[Fact]
	public void UntimedPauseHidesTheHudAndResumesRestartsOrGoesHome ()
	{
		ToLevel ("mode6");
		Do ("tap pause", "wait 0.1");
		Assert.Equal (new[] { "resume", "restart", "home", "radio" }, buttons);
		// In mode6, pausing also sets level_ads to 1.
		Assert.Equal ((1, 0f, false, 0.1f), (PlayerPrefs.GetInt ("level_ads"), AudioListener.volume, Shown ("hud"), Time.timeScale));
		Do ("tap resume", "wait 0.1");
		Assert.Equal ((1f, true), (AudioListener.volume, Shown ("hud")));
		// Restart reloads scene 9, so the load count rises by exactly one.
		var loads = Engine.loads;
		Do ("tap pause", "tap restart");
		Assert.Equal ((9, loads + 1), (Engine.level, Engine.loads));
		Do ("tap pause", "tap home");
		Assert.Equal (0, Engine.level);
	}

	[Fact]
	public void RadioCyclesStationsOneAtATime ()
	{
		ToLevel ("mode1");
		// The station order wraps from station4 back to station1.
		foreach (var station in new[] { "station2", "station3", "station4", "station1", "station2" }) {
			Do ("tap radio");
			Assert.Equal (new[] { station }, Active ("station"));
		}
	}

	[Fact]
	public void FollowCameraSitsBehindAndAboveItsCar ()
	{
		ToLevel ("mode1");
		Do ("wait 5");
		var camera = Find ("cam1").transform;
		// The camera sits 10 behind and 5 above, and 26.57 is atan(5/10) in degrees, so at yaw 90
		// its view line from (-10, 5, 0) passes through the origin.
		Assert.Equal ((-10f, 5f, 0f), (camera.position.x, camera.position.y, camera.position.z), new Near ());
		Assert.Equal (90, camera.eulerAngles.y, 0.1);
		Assert.Equal (26.57, camera.eulerAngles.x, 0.1);
	}

	[Fact]
	public void TimedObjectsActDestroyAndReload ()
	{
		ToLevel ("mode6");
		// In mode6 the lamp turns on after 5.1, the sign hides 5 later, the crate and then the
		// smoke are destroyed with the ember shown, and after 40 more scene 9 reloads with the
		// lamp off again.
		Assert.False (Shown ("lamp"));
		Do ("wait 5.1");
		Assert.True (Shown ("lamp"));
		Do ("wait 5");
		Assert.False (Shown ("sign"));
		Do ("wait 5");
		Assert.Null (Find ("crate"));
		Do ("wait 5");
		Assert.Null (Find ("smoke"));
		Assert.True (Shown ("ember"));
		var loads = Engine.loads;
		Do ("wait 40");
		Assert.Equal ((9, loads + 1), (Engine.level, Engine.loads));
		Assert.False (Shown ("lamp"));
	}

	/// <summary>
	/// Compares position tuples per component within 0.05.
	/// </summary>
	class Near : System.Collections.Generic.IEqualityComparer<(float, float, float)>
	{
		public bool Equals ((float, float, float) a, (float, float, float) b)
		{
			return System.Math.Abs (a.Item1 - b.Item1) < 0.05 && System.Math.Abs (a.Item2 - b.Item2) < 0.05 && System.Math.Abs (a.Item3 - b.Item3) < 0.05;
		}

		public int GetHashCode ((float, float, float) value)
		{
			// A constant hash leaves every match to Equals, so near values are never split by
			// differing hashes.
			return 0;
		}
	}
}

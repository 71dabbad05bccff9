// The rules the jobs rest on, grouped by the part they belong to.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void MenuPrefsTurnMusicOffAndMute ()
	{
		// Both prefs are saved, then the game restarts on the same prefs file, so the start menu
		// reads them.
		PlayerPrefs.SetInt ("music", 1);
		PlayerPrefs.SetInt ("sound", 1);
		PlayerPrefs.Save ();
		Game.Start (prefsFile);
		Assert.False (Shown ("music"));
		Assert.Equal (0f, AudioListener.volume);
	}

	[Fact]
	public void CarSelectionStopsAtOneAndSix ()
	{
		Do ("tap play");
		// Car one shows no left button.
		Assert.DoesNotContain ("left", buttons);
		// Five right taps reach car6, and the right button then disappears.
		Do ("tap right", "tap right", "tap right", "tap right", "tap right");
		Assert.DoesNotContain ("right", buttons);
		Assert.True (Shown ("car6"));
		Do ("tap next");
		Assert.Equal (6, PlayerPrefs.GetInt ("Car"));
	}

	[Fact]
	public void OneSchemeAtATimeAndTurningOffKeepsTheStoredValue ()
	{
		// Tapping wheel after tilt turns tilt off, and the wheel button changes to its wheel_on
		// style.
		Do ("tap play", "tap next", "tap tilt", "tap wheel");
		Assert.Equal (new[] { false, true, false }, new[] { controlls.Tilt, controlls.steering, controlls.arrows });
		Assert.Equal (new[] { "back", "next", "tilt", "wheel_on", "arrows" }, buttons);
		// Tapping wheel_on clears all three flags, but the stored Controls value stays 2.
		Do ("tap wheel_on");
		Assert.Equal (new[] { false, false, false }, new[] { controlls.Tilt, controlls.steering, controlls.arrows });
		Assert.Equal (2, PlayerPrefs.GetInt ("Controls"));
	}

	// Cones spawn in the arena while under the cap; the 19th clears; next level is the next scene.
	[Fact]
	public void ConesCapAtTwentyAndClearAtNineteen ()
	{
		ToLevel ("mode1");
		// After 18 hits exactly one cone exists, placed within the arena bounds at a height of
		// 10.16.
		Hit ("cone", 18);
		Assert.DoesNotContain ("clear", Engine.textures);
		var cone = Engine.objects.Single (o => o.name.StartsWith ("cone")).transform.position;
		Assert.InRange (cone.x, -150f, 150f);
		Assert.Equal (10.16f, cone.y);
		Assert.InRange (cone.z, -117f, 116f);
		Hit ("cone", 1);
		Assert.Contains ("clear", Engine.textures);
		// A 20th hit brings the count to its cap of 20, and no cone is left in the scene.
		Hit ("cone", 1);
		Assert.Equal (20, spawncones.numberofcones);
		Assert.DoesNotContain (Engine.objects, o => o.name.StartsWith ("cone"));
		// Next level goes from scene 4 to scene 5.
		Do ("tap nextlevel");
		Assert.Equal (5, Engine.level);
	}

	[Fact]
	public void CheckpointTagsMatchExactly ()
	{
		ToLevel ("mode5");
		// After nine hits, point10 is showing, and one more hit named point1 leaves only point11
		// active.
		for (var point = 1; point <= 9; point++)
			Do ("hit point" + point);
		Do ("hit point1");
		Assert.Equal (new[] { "point11" }, Active ("point"));
	}

	[Fact]
	public void CounterOutsideTheTargetsKeepsTheArrowHeading ()
	{
		ToLevel ("mode5");
		// Counter 16 is outside the targets, so over 2 waits the yaw is unchanged and the pitch
		// stays at 10.
		PlayerPrefs.SetInt ("Counter", 16);
		var yaw = Find ("arrow").transform.eulerAngles.y;
		Do ("wait 2");
		Assert.Equal (yaw, Find ("arrow").transform.eulerAngles.y, 0.01);
		Assert.Equal (10, Find ("arrow").transform.eulerAngles.x, 0.01);
	}
}

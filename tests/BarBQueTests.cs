/*
 * Plays level 3 through the engine's input calls. The tests light the fire, cook skewers by
 * holding them over it, and check plating, burning, reset and Escape against GameManager and the
 * printed lines.
 */
using UnityEngine;
using Xunit;

public class BarBQueTests : GameTest
{
	/// <summary>
	/// Taps the three match buttons in order, then waits 5 s, which is 150 frames.
	/// </summary>
	static void LightTheFire()
	{
		Engine.Tap("Match");
		Engine.Tap("MatchBig");
		Engine.Tap("MatchStick");
		Engine.Wait(5);
	}

	[Fact]
	public void FourCookedSkewersOnThePlateBringNextButtonThenLevel4()
	{
		Start(3);
		LightTheFire();
		foreach (string skewer in new[] { "Skewer1", "Skewer2", "Skewer4", "Skewer5" })
		{
			// Each skewer is held over the fire 4.5 s, carried to x 2 and let go, then 3.5 s pass
			// before the next one.
			Engine.Press(skewer);
			Engine.Move(-2, -0.5f);
			Engine.Wait(4.5f);
			Engine.Move(2, -0.5f);
			Engine.Release();
			Engine.Wait(3.5f);
		}
		foreach (string kabab in new[] { "Kabab1", "Kabab2", "Kabab4", "Kabab5" })
			Assert.Equal("Plate1", GameObject.Find(kabab).transform.parent.name);
		var lines = Lines();
		Assert.Equal(1, Count(lines, "Yahoo plays"));
		Assert.Equal(1, Count(lines, "Fireworks emits 75"));
		Assert.Equal(3.07f, GameObject.Find("NextButton").transform.position.x);

		Engine.Tap("NextButton");
		Engine.Wait(1.1f);
		Assert.Contains("level 4 loaded", Lines());
	}

	[Fact]
	public void ASkewerLeftOnTheFireBurnsAndResetRestartsTheLevel()
	{
		Start(3);
		LightTheFire();
		Engine.Press("Skewer1");
		Engine.Move(-2, -0.5f);
		// A skewer held 8.5 s over the fire is expected to leave progress at 7 and put a tween on
		// the reset button.
		Engine.Wait(8.5f);
		Assert.Equal(7, Game.FoodProgress);
		Assert.NotNull(GameObject.Find("ReSetButton").GetComponent<iTween>());
		Engine.Move(2, -0.5f);
		Engine.Release();
		Assert.NotNull(GameObject.Find("Skewer1").GetComponent<Drag>());

		Lines();
		Engine.Tap("ReSetButton");
		// The load is printed within the tap's own frame; after one more frame, in which the new
		// behaviours start, the counts read 0.
		Assert.Contains("level 3 loaded", Lines());
		Engine.Frame();
		Assert.Equal(0, Game.FoodProgress);
		Assert.Equal(0, Game.Food);
	}

	[Fact]
	public void ThePlateRefusesARawSkewerAndEscapeGoesBackOnce()
	{
		Start(3);
		LightTheFire();
		DragTo("Skewer1", 2, -0.5f, 0.5f);
		Assert.Equal(0, Game.FoodProgress);
		Assert.Equal(2, GameObject.Find("Skewer1").transform.position.x);
		Assert.NotNull(GameObject.Find("Skewer1").GetComponent<Drag>());

		Lines();
		// The key is held three frames, but GetKeyDown is true only on the first of them, so there
		// is exactly one load.
		Engine.Key(KeyCode.Escape, 0.1f);
		Assert.Equal(new[] { "level 2 loaded" }, Lines());
	}
}

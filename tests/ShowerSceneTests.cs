/*
 * Plays level 1, where shirt, kid, shower, soap on the kid and shower again bathe each kid, and
 * steps out of turn change nothing; the first test also checks the interstitial that NextButton
 * shows.
 */
using UnityEngine;
using Xunit;

public class ShowerSceneTests : GameTest
{
	/// <summary>
	/// One bath for one kid; for the first kid it raises the progress to 11.
	/// </summary>
	static void Bathe(string shirt, string boy)
	{
		Engine.Tap(shirt);
		Engine.Wait(1.1f);
		Engine.Tap(boy);
		Engine.Tap("Shower");
		Engine.Wait(2.1f);
		Engine.Tap("Stop");
		DragTo("Soap", -3, -1, 1.2f);
		Engine.Tap("Shower");
		Engine.Wait(2.2f);
		Engine.Tap("Stop");
		Engine.Wait(3.5f);
	}

	[Fact]
	public void BathesBothKidsThenNextShowsTheInterstitialAndLoadsLevel2()
	{
		Start(0);
		// 61 s on the menu lets the ad timer load an interstitial before Play.
		Engine.Wait(61);
		Engine.Tap("Play");
		Engine.Wait(1.5f);
		Lines();

		Bathe("Shirt1", "Boy1");
		Assert.Equal(11, Game.BathProgress);
		Bathe("Shirt2", "Boy2");
		Engine.Wait(3);
		Assert.Equal(23, Game.BathProgress);
		var lines = Lines();
		Assert.Equal(1, Count(lines, "Yahoo plays"));
		Assert.Equal(1, Count(lines, "Fireworks emits 75"));
		Assert.Equal(4.00564f, GameObject.Find("NextButton").transform.position.x);

		Engine.Tap("NextButton");
		Assert.Contains("interstitial shown", Lines());
		Assert.False(Game.isAdReady);
		// Showing the ad sets the timer back to 60, to one decimal.
		Assert.Equal(60, Game.TimerObject, 1);
		Engine.Wait(1.1f);
		Assert.Contains("level 2 loaded", Lines());
	}

	[Fact]
	public void StepsOutOfTurnAndSoapOutsideTheKidChangeNothing()
	{
		Start(1);
		Engine.Tap("Stop");
		Engine.Tap("Boy2");
		Engine.Tap("Boy1");
		Engine.Tap("Shower");
		Assert.Equal(0, Game.BathProgress);
		Assert.DoesNotContain("WaterParticle particles on", Lines());

		Engine.Tap("Shirt1");
		Engine.Wait(1.1f);
		Engine.Tap("Boy1");
		Engine.Tap("Shower");
		Engine.Wait(1);
		Engine.Tap("Shower");
		Engine.Wait(1.1f);
		Engine.Tap("Stop");
		Lines();
		// Soap dropped at (2, 2), away from the kid, prints nothing and stays draggable.
		DragTo("Soap", 2, 2, 1.2f);
		Assert.Equal(4, Game.BathProgress);
		Assert.Empty(Lines());
		Assert.NotNull(GameObject.Find("Soap").GetComponent<Drag>());

		// Held: back one level, and the menu does not quit.
		Engine.Key(KeyCode.Escape, 0.1f);
		// The level 0 scene builds a BGSound whose Start plays it, since this test began on level
		// 1 and had none.
		Assert.Equal(new[] { "level 0 loaded", "BGSound plays" }, Lines());
	}
}

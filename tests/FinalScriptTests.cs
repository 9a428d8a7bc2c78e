/*
 * Plays level 4: the tubes and kids, the buttons and fireworks they bring, and the RePlay, Home,
 * RateUs and Escape exits, read from printed lines and GameManager.
 */
using UnityEngine;
using Xunit;

public class FinalScriptTests : GameTest
{
	[Fact]
	public void TubesAndKidsBringTheButtonsAndFireworksOnceThenRePlay()
	{
		Start(4);
		// The Chartboost line is printed during the load frame.
		Assert.Contains("chartboost shown", Lines());
		foreach (string button in new[] { "T1", "T2", "Boy1", "Boy2" })
			Engine.Tap(button);
		Engine.Wait(3.5f);
		var lines = Lines();
		Assert.Equal(1, Count(lines, "Yahoo plays"));
		// Within 3.5 s there are two bursts of 200 but a single Yahoo.
		Assert.Equal(2, Count(lines, "Fireworks emits 200"));
		Vector3 buttons = GameObject.Find("ButtonObject").transform.position;
		Assert.Equal(-1.02f, buttons.x, 3);
		Assert.Equal(1.82f, buttons.y, 3);

		Engine.Tap("RePlay");
		Engine.Wait(1.1f);
		Assert.Equal(new[] { "ClickSound plays", "level 1 loaded" }, Lines());
	}

	[Fact]
	public void AKidBeforeTheTubeIsIgnoredAndCanBeTappedLater()
	{
		Start(4);
		Engine.Tap("T1");
		Engine.Tap("Boy1");
		// With only T1 tapped, Boy1's tap leaves FinalScene at 1 and keeps its button; after T2
		// the same tap counts.
		Assert.Equal(1, Game.FinalScene);
		Assert.NotNull(GameObject.Find("Boy1").GetComponent<tk2dButton>());
		Engine.Tap("T2");
		Engine.Tap("Boy1");
		Assert.Equal(2, Game.FinalScene);

		Lines();
		Engine.Key(KeyCode.Escape, 0.1f);
		Assert.Equal(new[] { "level 3 loaded" }, Lines());
	}

	[Fact]
	public void RateUsOpensTheStorePageAfterASecondAndHomeKeepsTheMusic()
	{
		Start(0);
		// Reaching level 4 from the menu keeps the menu's BGSound, which Home must then not
		// restart.
		Application.LoadLevel(4);
		Engine.Wait(0.1f);
		Lines();
		Engine.Tap("RateUs");
		Engine.Wait(0.9f);
		Assert.Equal(new[] { "ClickSound plays" }, Lines());
		// The store page opens between 0.9 and 1.1 s after the tap.
		Engine.Wait(0.2f);
		Assert.Equal(new[] { "open https://play.google.com/store/apps/details?id=com.example.pool.party.and.bonfire" }, Lines());

		Engine.Tap("Home");
		Engine.Wait(1.1f);
		Assert.Equal(new[] { "ClickSound plays", "level 0 loaded" }, Lines());
		// An empty frame after the load shows that BGSound was not played again.
		Engine.Frame();
		Assert.Empty(Lines());
		Assert.True(GameObject.Find("BGSound").audio.isPlaying);
	}
}

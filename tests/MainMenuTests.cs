/*
 * Drives level 0: the music, the pulsing titles, the More and Play buttons, Escape from level 1
 * and from the menu, the swinging More button, and the interstitial timer that goes on across
 * loads.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void MusicStartsOnceTitlesPulseAndTheButtonsWork()
	{
		Start(0);
		Assert.Contains("BGSound plays", Lines());
		Engine.Wait(0.7f);
		Assert.True(GameObject.Find("Text1").transform.localScale.x > 1.05f);
		Assert.True(GameObject.Find("Text2").transform.localScale.x > 1.05f);

		Engine.Tap("More");
		Assert.Equal(new[] { "open https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", "ClickSound plays" }, Lines());
		Engine.Tap("Text1");
		// Text1 has no tk2dButton, so Tap only prints this and runs no frame.
		Assert.Equal(new[] { "Text1 has no button" }, Lines());

		Engine.Tap("Play");
		Engine.Wait(0.9f);
		Assert.Equal(new[] { "ClickSound plays" }, Lines());
		Engine.Wait(0.2f);
		Assert.Equal(new[] { "level 1 loaded" }, Lines());

		// Back on the menu the music goes on, not restarted, and Escape quits.
		Engine.Key(KeyCode.Escape);
		Assert.Equal(new[] { "level 0 loaded" }, Lines());
		Assert.True(GameObject.Find("BGSound").audio.isPlaying);
		// On the menu the same one-frame Escape quits instead of loading.
		Engine.Key(KeyCode.Escape);
		Assert.Equal(new[] { "quit" }, Lines());
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void AdTimerKeepsCountingAcrossLevelsAndLoadsOneInterstitial()
	{
		Start(0);
		Engine.Tap("Play");
		Engine.Wait(1.5f);
		// Back on the menu, whose scene brings BGSound again: still one timer.
		Engine.Key(KeyCode.Escape);
		// Frames so far: start 1, tap 1, wait 45, key 1, wait 1749, which is 1797 frames or 59.9
		// s; the next 6 frames reach 60.1 s, when the interstitial loads.
		Engine.Wait(58.3f);
		Assert.DoesNotContain("interstitial loaded", Lines());
		Engine.Wait(0.2f);
		Assert.Contains("interstitial loaded", Lines());
		// The count waits until the interstitial is shown.
		Engine.Wait(130);
		Assert.DoesNotContain("interstitial loaded", Lines());
		Assert.True(Game.isAdReady);
	}

	[Fact]
	public void PlayPulsesAndMoreSwings()
	{
		Start(0);
		Transform play = GameObject.Find("Play").transform;
		Transform more = GameObject.Find("More").transform;
		// The frame run by Start already has More at 15 degrees; it swings to -15 and back each
		// half second.
		Assert.Equal(15, more.eulerAngles.z, 1);
		Engine.Wait(0.5f);
		Assert.Equal(-15, more.eulerAngles.z, 1);
		Engine.Wait(0.5f);
		Assert.Equal(15, more.eulerAngles.z, 1);
		// Play is at its 1.1 pulse after 1 s and back to 1 after 2 s, to two decimals.
		Assert.Equal(1.1f, play.localScale.x, 2);
		Engine.Wait(1);
		Assert.Equal(1, play.localScale.x, 2);
	}
}

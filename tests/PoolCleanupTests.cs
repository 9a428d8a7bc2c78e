/*
 * Plays level 2: items dropped into the bin at (-0.4, 1.2) count once each, and seven bring the
 * reward and NextButton, while drops elsewhere count nothing.
 */
using UnityEngine;
using Xunit;

public class PoolCleanupTests : GameTest
{
	[Fact]
	public void SevenItemsInTheBinBringNextButtonThenLevel3()
	{
		Start(2);
		foreach (string item in new[] { "Bottle1", "Bottle2", "Glass1", "Glass2", "LeafYellow", "LeafGreen", "Paper" })
			DragTo(item, -0.4f, 1.2f, 0.1f);
		Engine.Wait(2.5f);
		var lines = Lines();
		Assert.Equal(7, Count(lines, "TrashSound plays"));
		Assert.Equal(1, Count(lines, "Yahoo plays"));
		Assert.Equal(1, Count(lines, "Fireworks emits 75"));
		// Paper, the last item dropped, is expected at scale 0.
		Assert.Equal(0, GameObject.Find("Paper").transform.localScale.x);
		Assert.Equal(4.00564f, GameObject.Find("NextButton").transform.position.x);

		Engine.Tap("NextButton");
		Engine.Wait(1.1f);
		Assert.Equal(new[] { "ClickSound plays", "level 3 loaded" }, Lines());
	}

	[Fact]
	public void OutsideTheBinNothingCountsAndAnItemCountsOnce()
	{
		Start(2);
		DragTo("Bottle1", 2, 2, 0.5f);
		Assert.Equal(0, Game.PoolCleanProgress);
		Assert.Equal(2, GameObject.Find("Bottle1").transform.position.x);
		Assert.NotNull(GameObject.Find("Bottle1").GetComponent<Drag>());

		// Held 2 s in the bin, the item still gives a single count and trash sound.
		DragTo("Bottle2", -0.4f, 1.2f, 2);
		Assert.Equal(1, Game.PoolCleanProgress);
		Assert.Equal(1, Count(Lines(), "TrashSound plays"));

		Engine.Key(KeyCode.Escape, 0.1f);
		Assert.Equal(new[] { "level 1 loaded" }, Lines());
	}
}

/*
 * Checks Drag on a level 2 bottle: it follows the mouse, raises down, move and up once each in
 * that order, and hides the cursor only while held.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DragTests : GameTest
{
	[Fact]
	public void FollowsTheMouseRaisesItsEventsAndHidesTheCursorWhileHeld()
	{
		Start(2);
		List<string> events = new List<string>();
		Drag drag = GameObject.Find("Bottle1").GetComponent<Drag>();
		drag.ActionDownEvent += () => events.Add("down");
		drag.ActionMoveEvent += () => events.Add("move");
		drag.ActionUpEvent += () => events.Add("up");

		Engine.Press("Bottle1");
		Assert.False(Screen.showCursor);
		Engine.Move(2, 3);
		Vector3 position = drag.transform.position;
		Assert.Equal(2, position.x);
		Assert.Equal(3, position.y);
		Engine.Release();
		Assert.True(Screen.showCursor);
		// The press and release frames raise no move event, and the single Move frame raises
		// exactly one.
		Assert.Equal(new[] { "down", "move", "up" }, events);

		// Into the bin, where the Drag goes before the mouse is let go.
		DragTo("Bottle2", -0.4f, 1.2f, 0.1f);
		Assert.True(Screen.showCursor);
	}
}

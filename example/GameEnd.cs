// Builds the end-of-run part of the "game" scene: pause, continue offer, game over, result tally,
// retry and menu.
using UnityEngine;

public static class GameEnd
{
	public static void Build(Transform hud)
	{
	}
}

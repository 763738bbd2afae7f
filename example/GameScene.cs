// Builds the "game" scene from the real scripts.
using UnityEngine;

public static class GameScene
{
	public static void Build()
	{
		var hud = Make.Obj("hud", null, "Respawn").transform;
		GameEnd.Build(hud);
	}
}

// Builds the "game" scene from the real scripts.
public static class GameScene
{
	public static void Build()
	{
	}
}

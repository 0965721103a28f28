/// <summary>
/// Game type of a multiplayer race against a recorded run (RACETYPE.MULTIPLAYER).
/// </summary>
public enum GameScene {
	LEVEL_SCENE = 2
}

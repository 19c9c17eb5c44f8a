/// <summary>
/// Game modes; GameOverCommand keeps a separate best score for each.
/// </summary>
public enum GameplayType
{
	standard,
	advanced
}

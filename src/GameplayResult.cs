/// <summary>
/// Carries a game's point total; GameplayModel adds to it on each tile action.
/// </summary>
public class GameplayResult
{
	// Properties.

	public int pointCount;

	// Methods.

	public GameplayResult(int pointCount)
	{
		this.pointCount = pointCount;
	}
}

/*
 * Converts between grid cells and world positions at one unit per cell, rounding back to the
 * nearest cell. GetMapOffset centres a map; for example, size (4,6) gives (-2,-3,0).
 */
using UnityEngine;

public static class GameplayUtils
{
	public static Vector3 GetMapOffset(Point2D size)
	{
		return new Vector3(-(float)size.x / 2, -(float)size.y / 2, 0);
	}

	public static Vector3 GetRealTilePosition(Point2D coords)
	{
		return new Vector3(coords.x, coords.y, 0);
	}

	public static Point2D GetGameplayTilePosition(Vector3 position)
	{
		return new Point2D(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.y));
	}
}

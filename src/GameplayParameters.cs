/*
 * Serializable per-mode settings: board size, winning value, spawn value range.
 */
using System;

[Serializable]
public class GameplayParameters
{
	// Properties.

	public GameplayType type;
	public Point2D mapSize;
	public int winningValue;
	public Point2D spawnValueRange;
}

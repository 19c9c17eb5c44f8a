using UnityEngine;

public static class TileFactory
{
	// The value is drawn from valueRange.x to valueRange.y; a y below x means x alone.
	public static TileModel CreateTile(int id, TileType type, Point2D position, MapModel mapModel, TileEventQueue tileEventQueue, Point2D valueRange, GameplayParameters parameters)
	{
		int value = Random.Range(valueRange.x, Mathf.Max(valueRange.x, valueRange.y) + 1);
		TileModel tile = new TileModel(id, type, position, mapModel, value, parameters.winningValue, tileEventQueue);
		if (type == TileType.Immovable)
		{
			tile.tileBehaviour = new ImmovableTileBehaviour(tile);
			tile.tileMovement = new NullTileMovement(tile);
		}
		else
		{
			tile.tileBehaviour = new StandardTileBehaviour(tile);
			tile.tileMovement = new StandardTileMovement(tile);
		}
		return tile;
	}
}

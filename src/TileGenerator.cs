/*
 * Spawns tiles for a game model. Each new tile takes the smallest id not on the board and a random
 * empty cell, and is handed to the model, which places it and subscribes to its actions.
 */
using System.Collections.Generic;
using System.Linq;

public class TileGenerator
{
	// Properties.

	private GameplayModel gameplayModel;

	// Methods.

	public TileGenerator(GameplayModel gameplayModel)
	{
		this.gameplayModel = gameplayModel;
	}

	public int FindLowestNewID()
	{
		List<TileModel> tiles = gameplayModel.mapModel.GetTiles();
		int id = 0;
		// Ids freed by removed tiles are reused: with ids 0, 1, 3 on the board, 2 is chosen.
		while (tiles.Exists(tile => tile.id == id))
		{
			id++;
		}
		return id;
	}

	// One new tile on a random empty cell; nothing when the board is full.
	public void TrySpawnTiles()
	{
		MapModel map = gameplayModel.mapModel;
		// Cell i maps to (i % width, i / width): on a 4-wide board, 6 is (2, 1).
		List<Point2D> empty = Enumerable.Range(0, map.size.x * map.size.y).Select(i => new Point2D(i % map.size.x, i / map.size.x)).Where(cell => map.PeekTile(cell) == null).ToList();
		if (empty.Count > 0)
		{
			empty.Shuffle();
			gameplayModel.OnTileSpawned(TileFactory.CreateTile(FindLowestNewID(), TileType.Standard, empty[0], map, gameplayModel.tileEventQueue, gameplayModel.parameters.spawnValueRange, gameplayModel.parameters));
		}
	}
}

/*
 * Scripts the first game as a fixed series of tile spawns. The constructor queues five steps.
 * NextMove runs the next step only while the tutorial is active and an action has been reported
 * since the previous step. Each step spawns standard tiles through TileFactory, hands them to the
 * gameplay model and reports its step index, 0 to 4, through TutorialMoveCompleted. The later
 * steps find the map corner that holds a tile and place tiles relative to it, so their positions
 * depend on where earlier tiles ended up.
 */
using System.Collections.Generic;
using UnityEngine;

public class FirstGameTutorial<T> : TutorialModel where T : TileGenerator
{
	// Properties.

	private ConcreteGameplayModel<T> gameplayModel;

	// Methods.

	public FirstGameTutorial(ConcreteGameplayModel<T> gameplayModel) : base (gameplayModel)
	{
		// Queue order is the step order, and NextMove removes one step per reported action.
		this.moveQueue.Enqueue(FirstSpawn);
		this.moveQueue.Enqueue(SecondSpawn);
		this.moveQueue.Enqueue(ThirdSpawn);
		this.moveQueue.Enqueue(FourthSpawn);
		this.moveQueue.Enqueue(EndSpawn);

		this.gameplayModel = gameplayModel;
	}

	public override void NextMove()
	{
		if (this.isActive && this.actionHappened)
		{
			// The flag is cleared before the step runs, so the next step waits for a fresh
			// ActionNotify. The base constructor sets both flags true, so the first call runs
			// FirstSpawn at once.
			this.actionHappened = false;
			this.moveQueue.Dequeue()();

			// An empty queue means EndSpawn just ran. Deactivating here keeps NextMove from
			// calling Dequeue on an empty queue, which would throw.
			if(this.moveQueue.Count == 0)
			{
				this.isActive = false;
			}
		}
	}

	private void FirstSpawn()
	{
		// The two tiles go into opposite corners; on a 4×4 map these are (0,0) and (3,3).
		TileModel tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(0, 0), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(1,-1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(gameplayModel.mapModel.size.x - 1, gameplayModel.mapModel.size.y - 1), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(1, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		gameplayModel.TutorialMoveCompleted(0);
	}

	private void SecondSpawn()
	{
		List<Point2D> corner = GetMapCorners();
		Point2D spawnPosition = Point2D.minusOne;

		// Each occupied corner maps to its diagonally opposite corner: x 0 becomes size.x-1 and
		// any other x becomes 0, and y works the same way. On a 4×4 map, a tile at (0,3) gives
		// (3,0). If several corners are occupied, the last one in list order wins. If none are
		// occupied, the position stays Point2D.minusOne.
		foreach(Point2D current in corner)
		{
			if(gameplayModel.mapModel.PeekTile(current) != null)
			{
				if(current.x == 0)
				{
					spawnPosition.x = gameplayModel.mapModel.size.x - 1;
				}
				else
				{
					spawnPosition.x = 0;
				}

				if (current.y == 0)
				{
					spawnPosition.y = gameplayModel.mapModel.size.y - 1;
				}
				else
				{
					spawnPosition.y = 0;
				}
			}
		}

		TileModel tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, spawnPosition, gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(2, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		gameplayModel.TutorialMoveCompleted(1);
	}

	private void ThirdSpawn()
	{
		List<Point2D> corner = GetMapCorners();
		Point2D spawnPosition = Point2D.minusOne;
		int offsetX = 0;
		int offsetY = 0;

		// Two tiles are placed stepping diagonally inward from the last occupied corner. With a
		// tile at (3,3) on a 4×4 map, both offsets are -1 and the tiles land on (2,2) and (1,1).
		foreach (Point2D current in corner)
		{
			if (gameplayModel.mapModel.PeekTile(current) != null)
			{
				spawnPosition = current;

				if (current.x == 0)
				{
					offsetX = 1;
				}
				else
				{
					offsetX = -1;
				}

				if (current.y == 0)
				{
					offsetY = 1;
				}
				else
				{
					offsetY = -1;
				}
			}
		}

		TileModel tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(spawnPosition.x + offsetX, spawnPosition.y + offsetY), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(3, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(spawnPosition.x + offsetX * 2, spawnPosition.y + offsetY * 2), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(3, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		gameplayModel.TutorialMoveCompleted(2);
	}

	private void FourthSpawn()
	{
		List<Point2D> corner = GetMapCorners();
		Point2D spawnPosition = Point2D.minusOne;
		int offsetX = 0;
		int offsetY = 0;

		// Four tiles form an L from the occupied corner, two along its row and two along its
		// column. From (0,0), they land on (1,0), (2,0), (0,1) and (0,2).
		foreach (Point2D current in corner)
		{
			if (gameplayModel.mapModel.PeekTile(current) != null)
			{
				spawnPosition = current;

				if (current.x == 0)
				{
					offsetX = 1;
				}
				else
				{
					offsetX = -1;
				}

				if (current.y == 0)
				{
					offsetY = 1;
				}
				else
				{
					offsetY = -1;
				}
			}
		}

		TileModel tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(spawnPosition.x + offsetX, spawnPosition.y), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(4, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(spawnPosition.x + offsetX * 2, spawnPosition.y), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(4, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(spawnPosition.x, spawnPosition.y + offsetY), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(4, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		tileModel = TileFactory.CreateTile(gameplayModel.tileGenerator.FindLowestNewID(), TileType.Standard, new Point2D(spawnPosition.x, spawnPosition.y + offsetY * 2), gameplayModel.mapModel, gameplayModel.tileEventQueue, new Point2D(4, -1), gameplayModel.parameters);
		gameplayModel.OnTileSpawned(tileModel);

		gameplayModel.TutorialMoveCompleted(3);
	}
	
	private void EndSpawn()
	{
		// The final step hands spawning to the regular tile generator.
		gameplayModel.tileGenerator.TrySpawnTiles();
		
		gameplayModel.TutorialMoveCompleted(4);
	}
}

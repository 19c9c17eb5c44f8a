/*
 * Holds one game's state (board, combo meter, score, tutorial) and carries out a player move. Move
 * sorts the tiles so those nearest the edge they move toward go first, then slides each one until
 * it is blocked or merged, then flushes the queued tile events. If anything moved, it updates the
 * combo, advances the tutorial or spawns tiles, signals the map change, and ends the game when no
 * tile can move. Points and the merged flag come from tile actions, which OnTileSpawned subscribes
 * to.
 */
using System.Collections.Generic;

public abstract class GameplayModel
{
	// Injections.

	[Inject] public OnMapChangedSignal onMapChanged { get; set; }
	[Inject] public GameplayOverSignal gameplayOver { get; set; }
	[Inject] public UpgradeComboReadySignal comboReady { get; set; }

	// Properties.

	public GameplayParameters parameters { get; private set; }
	public MapModel mapModel { get; private set; }
	public UpgradeComboModel upgradeComboModel { get; private set; }
	public GameplayResult gameplayResult { get; private set; }
	public TutorialModel tutorial { get; protected set; }
	public TileEventQueue tileEventQueue { get; private set; }
	private bool merged;

	// Methods.

	protected GameplayModel(GameplayParameters parameters)
	{
		this.parameters = parameters;
		mapModel = new MapModel(parameters.mapSize);
		upgradeComboModel = new UpgradeComboModel();
		gameplayResult = new GameplayResult(0);
		tileEventQueue = new TileEventQueue();
	}

	protected abstract void SpawnTiles();

	public void OnTileSpawned(TileModel tile)
	{
		mapModel.SetTile(tile.position, tile);
		tile.OnTileAction += OnTileAction;
	}

	// Moves every tile as far as it goes, leading edge first. False when nothing changed.
	public bool Move(Point2D direction)
	{
		List<TileModel> tiles = mapModel.GetTiles();
		// Sorts by position along the direction, descending: moving right (1,0), a tile at x=3
		// comes before one at x=1, so the front tile moves first and frees room.
		tiles.Sort((a, b) => (b.position.x - a.position.x) * direction.x + (b.position.y - a.position.y) * direction.y);
		bool changed = false;
		merged = false;
		foreach (TileModel tile in tiles)
		{
			// Stops once the tile's cell no longer holds it, which happens when it merged into
			// another tile and was removed.
			while (mapModel.PeekTile(tile.position) == tile && tile.Move(direction))
			{
				changed = true;
			}
			if (mapModel.PeekTile(tile.position) == tile)
			{
				tile.Stop();
			}
		}
		tileEventQueue.Run();
		mapModel.GetTiles().ForEach(tile => tile.Refresh());
		if (!changed)
		{
			return false;
		}

		if (upgradeComboModel.AddMove(merged))
		{
			comboReady.Dispatch();
		}
		tutorial.ActionNotify();
		if (tutorial.isActive)
		{
			tutorial.NextMove();
		}
		else
		{
			SpawnTiles();
		}
		onMapChanged.Dispatch(new MapChangeData());
		// The game is over when no tile can step in any of the four directions.
		if (!mapModel.GetTiles().Exists(tile => tile.CanMove(Point2D.left) || tile.CanMove(Point2D.right) || tile.CanMove(Point2D.up) || tile.CanMove(Point2D.down)))
		{
			gameplayOver.Dispatch(gameplayResult);
		}
		return true;
	}

	private void OnTileAction(TileModel tile, TileModel invoker, bool merge)
	{
		merged = true;
		gameplayResult.pointCount += tile.value;
	}
}

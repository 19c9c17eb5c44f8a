/*
 * Holds one tile's state: position, value, id, motion flag and per-round execution count. Moves go
 * through tileMovement, execution and destruction go through tileBehaviour, and events go into the
 * shared TileEventQueue. IncreaseValue adds one to the value, and once the value passes
 * winningValue the tile resets to 0 and becomes immovable by swapping both parts. Stop ends motion
 * and queues an UpdateMovement event for this tile.
 */
using UnityEngine;
using UnityEngine.Events;

public class TileModel
{
	// Properties.

	public TileType type { get; set; }

	public Point2D position { get; set; }

	public int value { get; set; }
	public int id { get; private set; }
	public bool isInMotion { get; set; }
    public int executedThisRound { get; set; }

	public MapModel mapModel { get; private set; }

	/// <summary>
	/// The constructor doesn't set tileMovement or tileBehaviour, so both must be assigned before
	/// Move, CanMove, Execute, CanExecute or Destroy is called.
	/// </summary>
	public TileMovement tileMovement { get; set; }
	public TileBehaviour tileBehaviour { get; set; }
	public TileEventQueue tileEventQueue { get; private set; }

	private int winningValue;

	// Events.

	public UnityAction<TileModel, TileModel, bool> OnTileAction;
	public UnityAction<TileModel> OnTileStop;
	public UnityAction<TileModel, TileModel> OnTileDestroyed;

	// Methods.

	public TileModel (int id, TileType type, Point2D position, MapModel mapModel, int value, int winningValue, TileEventQueue tileEventQueue)
	{
		this.position = position;
		this.mapModel = mapModel;
		this.id = id;
		this.value = value;
		this.winningValue = winningValue;
		this.type = type;
		this.tileEventQueue = tileEventQueue;

		executedThisRound = 0;
	}

	public void AddToQueue (TileEvent action)
	{
		tileEventQueue.Add (action);
	}

	public void Destroy (TileModel invoker)
	{
		tileBehaviour.Destroy (invoker);
	}

	public bool Execute (TileModel invoker)
	{
		return tileBehaviour.Execute (invoker);
	}

	public bool CanExecute (TileModel invoker)
	{
		return tileBehaviour.CanExecute (invoker);
	}

	public void IncreaseValue ()
	{
		value++;

		// Winning tile behavior.
		if (value > winningValue) // Met target value.
		{
			// For example, with winningValue 5, raising the value from 5 gives 6, which is above
			// 5, so the tile turns immovable with value 0.
			value = 0;
			tileBehaviour = new ImmovableTileBehaviour (this);
			tileMovement = new NullTileMovement (this);
			type = TileType.Immovable;
		}
	}

	public void Refresh ()
	{
		executedThisRound = 0;
	}

	public bool Move (Point2D direction)
	{
		return tileMovement.Move (direction);
	}

    public bool CanMove(Point2D direction)
    {
        return tileMovement.CanMove(direction);
    }

    public void Stop ()
	{
		isInMotion = false;
		AddToQueue (new UpdateMovement (this));
	}
}

/// <summary>
/// Decides what happens when another tile moves into this one: CanExecute tests, Execute acts, and
/// Destroy clears this tile's cell and reports the removal.
/// </summary>
public abstract class TileBehaviour
{
	// Properties.

	protected TileModel tile;

	// Methods.

	protected TileBehaviour(TileModel tile)
	{
		this.tile = tile;
	}

	public abstract bool Execute(TileModel invoker);
	public abstract bool CanExecute(TileModel invoker);

	public virtual void Destroy(TileModel invoker)
	{
		tile.mapModel.SetTile(tile.position, null);
		tile.OnTileDestroyed?.Invoke(tile, invoker);
	}
}

// Equal values merge: this tile goes up by one, once a round, and the invoker is destroyed.
public class StandardTileBehaviour : TileBehaviour
{
	public StandardTileBehaviour(TileModel tile) : base(tile)
	{
	}

	public override bool CanExecute(TileModel invoker)
	{
		// executedThisRound stops a raised tile from merging again in the same move: a row 1,1,2
		// moved left gives 2,2, not 3.
		return tile.executedThisRound == 0 && invoker.value == tile.value;
	}

	public override bool Execute(TileModel invoker)
	{
		if (!CanExecute(invoker))
		{
			return false;
		}
		tile.executedThisRound++;
		invoker.Destroy(tile);
		tile.IncreaseValue();
		tile.OnTileAction?.Invoke(tile, invoker, true);
		return true;
	}
}

public class ImmovableTileBehaviour : TileBehaviour
{
	public ImmovableTileBehaviour(TileModel tile) : base(tile)
	{
	}

	public override bool Execute(TileModel invoker)
	{
		return false;
	}

	public override bool CanExecute(TileModel invoker)
	{
		return false;
	}
}

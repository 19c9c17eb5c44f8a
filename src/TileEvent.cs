/// <summary>
/// Deferred tile work for TileEventQueue; UpdateMovement reports through OnTileStop that its tile
/// stopped.
/// </summary>
public abstract class TileEvent
{
	public abstract void Execute();
}

public class UpdateMovement : TileEvent
{
	// Properties.

	private TileModel tile;

	// Methods.

	public UpdateMovement(TileModel tile)
	{
		this.tile = tile;
	}

	public override void Execute()
	{
		tile.OnTileStop?.Invoke(tile);
	}
}

/// <summary>
/// Moves a tile step by step: the standard kind enters empty cells or merges into a tile that
/// accepts it, and the null kind refuses every move.
/// </summary>
public abstract class TileMovement
{
	// Properties.

	protected TileModel tile;

	// Methods.

	protected TileMovement(TileModel tile)
	{
		this.tile = tile;
	}

	public abstract bool Move(Point2D direction);
	public abstract bool CanMove(Point2D direction);
}

// One cell a call: into an empty cell, or into a tile that takes this one.
public class StandardTileMovement : TileMovement
{
	public StandardTileMovement(TileModel tile) : base(tile)
	{
	}

	public override bool CanMove(Point2D direction)
	{
		Point2D target = new Point2D(tile.position.x + direction.x, tile.position.y + direction.y);
		if (!tile.mapModel.IsInside(target))
		{
			return false;
		}
		TileModel other = tile.mapModel.PeekTile(target);
		// Cells off the board block; the target tile decides a merge, and one with
		// ImmovableTileBehaviour refuses.
		return other == null || other.CanExecute(tile);
	}

	public override bool Move(Point2D direction)
	{
		if (!CanMove(direction))
		{
			return false;
		}
		Point2D target = new Point2D(tile.position.x + direction.x, tile.position.y + direction.y);
		TileModel other = tile.mapModel.PeekTile(target);
		if (other != null)
		{
			// A merge moves nothing: the target raises its value and destroys this tile, so Move's
			// loop ends because the cell no longer holds it.
			return other.Execute(tile);
		}
		tile.isInMotion = true;
		tile.mapModel.SetTile(tile.position, null);
		tile.position = target;
		tile.mapModel.SetTile(target, tile);
		return true;
	}
}

public class NullTileMovement : TileMovement
{
	public NullTileMovement(TileModel tile) : base(tile)
	{
	}

	public override bool Move(Point2D direction)
	{
		return false;
	}

	public override bool CanMove(Point2D direction)
	{
		return false;
	}
}

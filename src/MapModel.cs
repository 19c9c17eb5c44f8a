/*
 * A fixed-size grid of tiles indexed [x, y], in which empty cells hold null.
 */
using System.Collections.Generic;

public class MapModel
{
	// Properties.

	public Point2D size { get; private set; }
	private TileModel[,] tiles;

	// Methods.

	public MapModel(Point2D size)
	{
		this.size = size;
		tiles = new TileModel[size.x, size.y];
	}

	public bool IsInside(Point2D position)
	{
		return position.x >= 0 && position.y >= 0 && position.x < size.x && position.y < size.y;
	}

	public TileModel PeekTile(Point2D position)
	{
		// Positions outside the grid throw IndexOutOfRangeException; IsInside tests them
		// beforehand.
		return tiles[position.x, position.y];
	}

	public void SetTile(Point2D position, TileModel tile)
	{
		tiles[position.x, position.y] = tile;
	}

	public List<TileModel> GetTiles()
	{
		List<TileModel> result = new List<TileModel>();
		// foreach over a 2D array varies the last index fastest: (0,0), (0,1), …, so the list is
		// ordered by x, then y.
		foreach (TileModel tile in tiles)
		{
			if (tile != null)
			{
				result.Add(tile);
			}
		}
		return result;
	}
}

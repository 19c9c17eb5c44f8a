/// <summary>
/// Tile kinds; TileFactory gives Immovable tiles behaviour and movement that refuse every move and
/// merge.
/// </summary>
public enum TileType
{
	Standard,
	Immovable
}

/// <summary>
/// Empty payload for OnMapChangedSignal; it only says the board changed.
/// </summary>
public class MapChangeData
{
}

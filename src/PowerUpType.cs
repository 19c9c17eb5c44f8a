/// <summary>
/// Power-up kinds; WindowFactory puts the name in front of a power window prefab name.
/// </summary>
public enum PowerUpType
{
	upgrade
}

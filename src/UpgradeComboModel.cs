public class UpgradeComboModel
{
	// Properties.

	private const float STEP = 0.25f;

	public float currentComboStatus { get; private set; }

	// Methods.

	public bool IsComboReady()
	{
		return currentComboStatus >= 1;
	}

	// A move with a merge adds a step, one without resets the meter unless it is ready. True when
	// this move made it ready.
	public bool AddMove(bool merged)
	{
		if (IsComboReady())
		{
			return false;
		}
		currentComboStatus = merged ? currentComboStatus + STEP : 0;
		return IsComboReady();
	}

	public void Reset()
	{
		currentComboStatus = 0;
	}
}

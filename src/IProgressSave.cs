/// <summary>
/// Persistent player progress: best scores, tutorial, currency, rate data, power-ups shown or used,
/// plus Load and Save.
/// </summary>
public interface IProgressSave
{
	int maxScoreStandard { get; set; }
	int maxScoreAdvanced { get; set; }
	bool tutorialCompleted { get; set; }
	int currencyCount { get; set; }
	RateSaveData rateSaveData { get; set; }

	bool GetPowerShown(PowerUpType type);
	void SetPowerShown(PowerUpType type);
	bool GetPowerUsed(PowerUpType type);
	void SetPowerUsed(PowerUpType type);
	void Load();
	void Save();
}

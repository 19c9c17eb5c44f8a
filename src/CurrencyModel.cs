/*
 * Reads and changes the player's currency, which lives in the injected progress save, and raises
 * OnChange after each change. Power-up prices come from a fixed table.
 */
using System.Collections.Generic;
using UnityEngine.Events;

public class CurrencyModel
{
	// Injections.

	[Inject] public IProgressSave progressSave { get; set; }

	// Properties.

	public UnityAction OnChange;

	private static readonly Dictionary<PowerUpType, int> prices = new Dictionary<PowerUpType, int>
	{
		{ PowerUpType.upgrade, 25 }
	};

	// Methods.

	public int GetCurrencyCount()
	{
		return progressSave.currencyCount;
	}

	public int GetPowerUpPrice(PowerUpType type)
	{
		// A type missing from the table throws KeyNotFoundException; only upgrade is listed.
		return prices[type];
	}

	public bool CanBuyPowerUp(PowerUpType type)
	{
		return GetCurrencyCount() >= GetPowerUpPrice(type);
	}

	public void AddCurrency(int amount)
	{
		progressSave.currencyCount += amount;
		OnChange?.Invoke();
	}
}

/*
 * Builds windows by instantiating Resources prefabs by name and returning their Window component.
 */
using BI.Windows;
using UnityEngine;

public class WindowFactory
{
	// Injections.

	[Inject] public IProgressSave progressSave { get; set; }

	// Methods.

	public Window CreateShopWindow()
	{
		return Create("ShopWindow");
	}

	public Window CreatePauseWindow()
	{
		return Create("PauseWindow");
	}

	public Window CreatePowerWindow(PowerUpType type)
	{
		// The enum name goes first: upgrade gives "upgradePowerWindow".
		return Create(type + "PowerWindow");
	}

	public Window CreateResultWindow()
	{
		return Create("ResultWindow");
	}

	public Window CreateRateWindow()
	{
		PopupsRate popup = (PopupsRate)Create("RatePopup");
		// The popup is handed the progress save directly after it is instantiated.
		popup.progressSave = progressSave;
		return popup;
	}

	private Window Create(string prefab)
	{
		// A missing prefab makes Load return null, and Instantiate then throws.
		return Object.Instantiate(Resources.Load<GameObject>(prefab)).GetComponent<Window>();
	}
}

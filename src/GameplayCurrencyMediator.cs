/*
 * Shows the currency count during gameplay and opens the shop window on click. After the result
 * screen is shown, the next currency change is displayed 3.5 s later instead of at once. Refresh
 * clears that flag, so later changes display immediately again. Handlers are attached before base
 * registration and detached before base removal.
 */
using UnityEngine;
using UnityEngine.Events;

public class GameplayCurrencyMediator : CurrencyMediator<GameplayCurrencyView>
{
	// Injections.

	[Inject] public WindowFactory windowFactory { get; set; }
	[Inject] public ShowResultScreenSignal showResult { get; set; }

	// Methods.

	public override void OnRegister()
	{
		currencyModel.OnChange += OnChange;
		showResult.AddListener(OnShowResult);
		base.OnRegister();
	}

	public override void OnRemove()
	{
		currencyModel.OnChange -= OnChange;
		showResult.RemoveListener(OnShowResult);
		base.OnRemove();
	}

	protected override void OnClick()
	{
		windowFactory.CreateShopWindow().Show();
	}

	// Private methods.

	private bool delayed;
	private void OnShowResult()
	{
		delayed = true;
	}

	private void OnChange()
	{
		if (delayed)
		{
			Invoke("Refresh", 3.5f);
		}
		else
		{
			Refresh();
		}
	}

	private void Refresh()
	{
		delayed = false;
		view.valueField.SetValue(currencyModel.GetCurrencyCount(), true);
	}
}

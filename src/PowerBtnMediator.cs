/*
 * Handles a power-up button. The first click for a power type only opens that power's window and
 * marks it shown. Later clicks use the power if the player can buy it or has never used it, and
 * otherwise open the shop. Views flagged useOnRemove skip the click use and instead dispatch the
 * power when the mediator is removed. The price shows 0 until the power has been used once, and it
 * refreshes on each map change.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class PowerBtnMediator : ButtonMediator<PowerBtnView>
{
	// Injections.

	[Inject] public UsePowerUpSignal usePower { get; set; }
	[Inject] public CurrencyModel currencyModel { get; set; }
	[Inject] public OnMapChangedSignal onMapChanged { get; set; }
	[Inject] public IProgressSave progressSave { get; set; }
	[Inject] public WindowFactory windowFactory { get; set; }

	// Methods.

	protected override void OnClick()
	{
		if (!progressSave.GetPowerShown(view.powerType))
		{
			windowFactory.CreatePowerWindow(view.powerType).Show();
			progressSave.SetPowerShown(view.powerType);
			return;
		}

		if (currencyModel.CanBuyPowerUp(view.powerType) || !progressSave.GetPowerUsed(view.powerType))
		{
			if (!view.useOnRemove)
			{
				UsePower();
			}
		}
		else
		{
			windowFactory.CreateShopWindow().Show();
		}
	}

	public override void OnRegister()
	{
		onMapChanged.AddListener(OnMapChange);
		RefreshPrice();
	}

	public override void OnRemove()
	{
		onMapChanged.RemoveListener(OnMapChange);
		if (view.useOnRemove)
		{
			UsePower();
		}
	}

	private void UsePower()
	{
		usePower.Dispatch(view.powerType);
	}

	private void OnMapChange(MapChangeData data)
	{
		RefreshPrice();
	}

	private void RefreshPrice()
	{
		// A power that has never been used is free, which matches the click rule that lets an
		// unused power through regardless of cost.
		if (progressSave.GetPowerUsed(view.powerType))
		{
			view.SetPrice(currencyModel.GetPowerUpPrice(view.powerType));
		}
		else
		{
			view.SetPrice(0);
		}
	}
}

/*
 * On click, dispatches the interstitial-ad signal first and then the signal that loads the menu.
 */
using UnityEngine;

public class BackToMenuBtnMediator : ButtonMediator<BackToMenuBtnView>
{
	// Injections.

	[Inject] public LoadMenuSignal loadMenu { get; set; }
	[Inject] public TryShowInterstitialSignal adSignal { get; set; }

	protected override void OnClick()
	{
		adSignal.Dispatch();
		loadMenu.Dispatch();
	}
}

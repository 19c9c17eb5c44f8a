/*
 * Opens a pause window built by the window factory when the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class GameplayMenuBtnMediator : ButtonMediator<GameplayMenuBtnView>
{
	// Injections.

	[Inject] public WindowFactory windowFactory { get; set; }

	protected override void OnClick()
	{
		windowFactory.CreatePauseWindow().Show();
	}
}

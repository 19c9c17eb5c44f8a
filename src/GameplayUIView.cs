/*
 * Shows or hides the top and bottom side panels together; showing passes the same delay to both.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class GameplayUIView : View
{
	// Properties.

	[SerializeField] private SidePanel topPanel;
	[SerializeField] private SidePanel bottomPanel;

	// Methods.

	public void ShowUI(float delay)
	{
		topPanel.Show(delay);
		bottomPanel.Show(delay);
	}

	public void HideUI()
	{
		topPanel.Hide(false);
		bottomPanel.Hide(false);
	}
}

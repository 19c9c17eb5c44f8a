/*
 * Exposes the Button on the view's GameObject, looked up on each read.
 */
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class ButtonView : View
{
	// Properties.

	public Button button
	{
		get
		{
			return GetComponent<Button>();
		}
	}
}

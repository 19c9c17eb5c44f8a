/*
 * Writes an integer score into a UI text field as plain digits.
 */
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class BestScoreView : View
{
	// Properties.

	[UnityEngine.SerializeField] private Text textField;

	// Methods.

	public void SetValue(int value)
	{
		textField.text = value.ToString();
	}
}

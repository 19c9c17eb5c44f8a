/// <summary>
/// A button view that also holds a ValueField for showing an amount.
/// </summary>
public class CurrencyView : ButtonView
{
	// Properties.

	public ValueField valueField;
}

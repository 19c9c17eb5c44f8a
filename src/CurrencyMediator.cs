/// <summary>
/// Base for currency buttons: on register, it writes the current currency count into the view's
/// value field.
/// </summary>
public abstract class CurrencyMediator<T> : ButtonMediator<T> where T : CurrencyView
{
	// Injections.

	[Inject] public CurrencyModel currencyModel { get; set; }

	// Methods.

	public override void OnRegister()
	{
		view.valueField.SetValue(currencyModel.GetCurrencyCount());
	}
}

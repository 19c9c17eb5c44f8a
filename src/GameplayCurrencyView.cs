/// <summary>
/// Currency view with no members of its own, used by the gameplay currency mediator.
/// </summary>
public class GameplayCurrencyView : CurrencyView
{
}

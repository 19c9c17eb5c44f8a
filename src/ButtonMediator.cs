// Hooks the click in PreRegister, so it fires even where a subclass's OnRegister does not call
// base.
public abstract class ButtonMediator<T> : VELREVEL.Strange.BIMediator<T> where T : ButtonView
{
	// Methods.

	public override void PreRegister()
	{
		view.button.onClick.AddListener(OnClick);
	}

	protected abstract void OnClick();
}

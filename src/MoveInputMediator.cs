/// <summary>
/// Forwards each direction the view reports to PlayerMoveSignal, and unhooks on removal.
/// </summary>
public class MoveInputMediator : VELREVEL.Strange.BIMediator<MoveInputView>
{
	// Injections.

	[Inject] public PlayerMoveSignal playerMove { get; set; }

	// Methods.

	public override void OnRegister()
	{
		view.OnMove += playerMove.Dispatch;
	}

	public override void OnRemove()
	{
		view.OnMove -= playerMove.Dispatch;
	}
}

/// <summary>
/// Starts a game through LoadGameplaySignal when the play button is clicked.
/// </summary>
public class PlayBtnMediator : ButtonMediator<PlayBtnView>
{
	// Injections.

	[Inject] public LoadGameplaySignal loadGameplay { get; set; }

	protected override void OnClick()
	{
		loadGameplay.Dispatch();
	}
}

/*
 * Starts a standard-mode game: builds the model, injects it and binds it so later commands receive
 * this instance, starts a new game, loads the Gameplay scene and runs the sequencer for one move
 * length.
 */
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using VELREVEL.Animation;
using VELREVEL.Scenes;

public class LoadGameplayCommand : Command
{
	// Injections.

	[Inject] public InjectionBinder injectionBinder { get; set; }
	[Inject] public GameplayParametersProvider parametersProvider { get; set; }
	[Inject] public IProgressSave progressSave { get; set; }
	[Inject] public AnimationSequencer sequencer { get; set; }

	// Methods.

	public override void Execute()
	{
		ConcreteGameplayModel<TileGenerator> gameplayModel = new ConcreteGameplayModel<TileGenerator>(parametersProvider.standardModeParameters);
		// Filled before NewGame runs, so the model's injected signals are set when the game
		// starts.
		injectionBinder.Inject(gameplayModel);
		injectionBinder.Bind<GameplayModel>().ToValue(gameplayModel);
		gameplayModel.NewGame(progressSave.tutorialCompleted);
		SceneController.LoadScene("Gameplay");
		sequencer.Play(PlayerMoveCommand.MOVE_LENGTH);
	}
}

/*
 * Wires the game together: singletons and scene components become injectable values, each view
 * type gets its mediator, and each signal is bound to the command it runs. Launch then loads saved
 * progress and at once starts a game through those signals.
 */
using strange.extensions.context.impl;
using VELREVEL.Animation;

public class MainContext : Context
{
	// Methods.

	protected override void mapBindings()
	{
		// One shared ProgressSave stands behind IProgressSave, so every command and model sees the
		// same progress data.
		injectionBinder.Bind<IProgressSave>().To<ProgressSave>().ToSingleton();
		injectionBinder.Bind<CurrencyModel>().ToSingleton();
		injectionBinder.Bind<WindowFactory>().ToSingleton();
		// A component taken from the context's own GameObject; if it is absent, null is bound.
		injectionBinder.Bind<GameplayParametersProvider>().ToValue(contextView.GetComponent<GameplayParametersProvider>());
		injectionBinder.Bind<AnimationSequencer>().ToValue(contextView.GetComponent<AnimationSequencer>());
		injectionBinder.Bind<OnMapChangedSignal>().ToSingleton();
		injectionBinder.Bind<TutorialMoveSignal>().ToSingleton();
		injectionBinder.Bind<UpgradeComboReadySignal>().ToSingleton();
		injectionBinder.Bind<ShowResultScreenSignal>().ToSingleton();

		mediationBinder.Bind<AutoplayView>().To<AutoplayMediator>();
		mediationBinder.Bind<BackToMenuBtnView>().To<BackToMenuBtnMediator>();
		mediationBinder.Bind<BestScoreView>().To<BestScoreMediator>();
		mediationBinder.Bind<ComboView>().To<ComboMediator>();
		mediationBinder.Bind<GameplayCurrencyView>().To<GameplayCurrencyMediator>();
		mediationBinder.Bind<GameplayMenuBtnView>().To<GameplayMenuBtnMediator>();
		mediationBinder.Bind<GameplayUIView>().To<GameplayUIMediator>();
		mediationBinder.Bind<MoveInputView>().To<MoveInputMediator>();
		mediationBinder.Bind<PlayBtnView>().To<PlayBtnMediator>();
		mediationBinder.Bind<PowerBtnView>().To<PowerBtnMediator>();
		mediationBinder.Bind<ScoreView>().To<ScoreMediator>();
		mediationBinder.Bind<ShowLeaderboardsButtonView>().To<ShowLeaderboardsButtonMediator>();

		// Dispatching one of these signals runs a new instance of its command with the signal's
		// payload injected, e.g. PlayerMoveSignal's Point2D into PlayerMoveCommand.direction.
		commandBinder.Bind<InitializePlayerSaveSignal>().To<LoadProgressCommand>();
		commandBinder.Bind<OnPlayerSaveChangeSignal>().To<SaveProgressCommand>();
		commandBinder.Bind<LoadGameplaySignal>().To<LoadGameplayCommand>();
		commandBinder.Bind<LoadMenuSignal>().To<LoadMenuCommand>();
		commandBinder.Bind<TryShowInterstitialSignal>().To<ShowInterstitialCommand>();
		commandBinder.Bind<PlayerMoveSignal>().To<PlayerMoveCommand>();
		commandBinder.Bind<UsePowerUpSignal>().To<UsePowerUpCommand>();
		commandBinder.Bind<GameplayOverSignal>().To<GameOverCommand>();
	}

	public override void Launch()
	{
		// Order matters: progress must be loaded before LoadGameplayCommand reads
		// tutorialCompleted.
		injectionBinder.GetInstance<InitializePlayerSaveSignal>().Dispatch();
		injectionBinder.GetInstance<LoadGameplaySignal>().Dispatch();
	}
}

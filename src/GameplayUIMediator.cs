/*
 * Shows the top and bottom gameplay panels. If the tutorial is already completed, they appear
 * after 0.2 s when the mediator registers. Otherwise each sequencer completion checks the
 * tutorial. Once the tutorial is inactive, the panels appear after 0.5 s, the handler unsubscribes
 * and completion is saved. Any scene load hides the panels.
 */
using VELREVEL.Animation;
using VELREVEL.Scenes;
using UnityEngine;
using UnityEngine.Events;

public class GameplayUIMediator : VELREVEL.Strange.BIMediator<GameplayUIView>
{
	// Injections.

	[Inject] public IProgressSave progressSave { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }
	[Inject] public AnimationSequencer sequencer { get; set; }

	// Methods.

	public override void OnRegister()
	{
		if(progressSave.tutorialCompleted)
		{
			view.ShowUI(0.2f);
		}
		else
		{
			sequencer.OnComplete += OnAnimationComplete;
		}
		SceneController.OnLoadScene += OnLoadScene;
	}

	public override void OnRemove()
	{
		SceneController.OnLoadScene -= OnLoadScene;
		// Removing a handler that was never added does nothing for C# events, so this line is
		// correct whichever branch OnRegister took.
		sequencer.OnComplete -= OnAnimationComplete;
	}

	private void OnLoadScene(string sceneName)
	{
		view.HideUI();
	}

	private void OnAnimationComplete()
	{
		if (!gameplayModel.tutorial.isActive)
		{
			view.ShowUI(0.5f);
			sequencer.OnComplete -= OnAnimationComplete;
			progressSave.tutorialCompleted = true;
		}
	}
}

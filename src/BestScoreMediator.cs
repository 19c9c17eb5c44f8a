/*
 * Shows the saved best score for the current gameplay type once, when the mediator registers. A
 * type other than standard or advanced leaves the view unchanged.
 */
using UnityEngine;

public class BestScoreMediator : VELREVEL.Strange.BIMediator<BestScoreView>
{
	// Injections.

	[Inject] public IProgressSave progressSave { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }

	// Methods.

	public override void OnRegister()
	{
		switch (gameplayModel.parameters.type)
		{
			case GameplayType.standard:
				view.SetValue(progressSave.maxScoreStandard);
				break;
			case GameplayType.advanced:
				view.SetValue(progressSave.maxScoreAdvanced);
				break;
		}
	}
}

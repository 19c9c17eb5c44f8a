/*
 * Shows the gameplay point count, once at registration and again 0.4 s after each map change.
 */
using UnityEngine;

public class ScoreMediator : VELREVEL.Strange.BIMediator<ScoreView>
{
	// Injections.

	[Inject] public OnMapChangedSignal mapChanged { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }

	// Methods.

	public override void OnRegister()
	{
		mapChanged.AddListener(OnMapChange);
		RefreshScore();
	}

	public override void OnRemove()
	{
		mapChanged.RemoveListener(OnMapChange);
	}

	private void OnMapChange(MapChangeData data)
	{
		// Invoke finds the method by its name string, so renaming RefreshScore also requires
		// changing this string.
		this.Invoke("RefreshScore", 0.4f);
	}

	private void RefreshScore()
	{
		view.SetScore(gameplayModel.gameplayResult.pointCount);
	}
}

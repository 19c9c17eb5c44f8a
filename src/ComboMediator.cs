/*
 * Keeps the combo view in step with the combo model. It refreshes on registration and after each
 * map change, setting the fill progress and whether the combo can be used. When the combo status
 * is above zero, the refresh is delayed by 0.25 s through Invoke by method name.
 */
using UnityEngine;

public class ComboMediator : VELREVEL.Strange.BIMediator<ComboView>
{
	// Injections.

	[Inject] public OnMapChangedSignal onMapChanged { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }

	// Methods.

	public override void OnRegister()
	{
		onMapChanged.AddListener(OnMapChanged);
		base.OnRegister();
		Refresh();
	}

	public override void OnRemove()
	{
		onMapChanged.RemoveListener(OnMapChanged);
		base.OnRemove();
	}

	private void OnMapChanged(MapChangeData data)
	{
		if (gameplayModel.upgradeComboModel.currentComboStatus > 0)
		{
			Invoke("Refresh", 0.25f);
		}
		else
		{
			Refresh();
		}
	}

	private void Refresh()
	{
		view.SetProgress(gameplayModel.upgradeComboModel.currentComboStatus);
		view.SetActive(gameplayModel.upgradeComboModel.IsComboReady());
	}
}

using System.Collections.Generic;
using strange.extensions.command.impl;

// The first use of a power is free, later ones are paid.
public class UsePowerUpCommand : Command
{
	// Injections.

	[Inject] public PowerUpType type { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }
	[Inject] public CurrencyModel currencyModel { get; set; }
	[Inject] public IProgressSave progressSave { get; set; }
	[Inject] public OnMapChangedSignal onMapChanged { get; set; }

	// Methods.

	public override void Execute()
	{
		if (progressSave.GetPowerUsed(type))
		{
			currencyModel.AddCurrency(-currencyModel.GetPowerUpPrice(type));
		}
		progressSave.SetPowerUsed(type);
		if (type == PowerUpType.upgrade)
		{
			Upgrade();
		}
		onMapChanged.Dispatch(new MapChangeData());
	}

	// Raises every standard tile of the lowest value by one.
	private void Upgrade()
	{
		List<TileModel> tiles = gameplayModel.mapModel.GetTiles().FindAll(tile => tile.type == TileType.Standard);
		int lowest = int.MaxValue;
		tiles.ForEach(tile => lowest = System.Math.Min(lowest, tile.value));
		tiles.FindAll(tile => tile.value == lowest).ForEach(tile => tile.IncreaseValue());
		gameplayModel.upgradeComboModel.Reset();
	}
}

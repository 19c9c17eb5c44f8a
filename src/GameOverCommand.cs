/*
 * Handles the end of a game: it raises the best score of the played mode, signals and shows the
 * result screen, pays half the points as currency, and may show the rate popup.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;

public class GameOverCommand : Command
{
	// Injections.

	[Inject] public GameplayResult result { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }
	[Inject] public IProgressSave progressSave { get; set; }
	[Inject] public CurrencyModel currencyModel { get; set; }
	[Inject] public WindowFactory windowFactory { get; set; }
	[Inject] public ShowResultScreenSignal showResult { get; set; }

	// Methods.

	public override void Execute()
	{
		if (gameplayModel.parameters.type == GameplayType.standard)
		{
			progressSave.maxScoreStandard = Mathf.Max(progressSave.maxScoreStandard, result.pointCount);
		}
		else
		{
			progressSave.maxScoreAdvanced = Mathf.Max(progressSave.maxScoreAdvanced, result.pointCount);
		}
		showResult.Dispatch();
		windowFactory.CreateResultWindow().Show();
		// Integer division: 7 points give 3 currency.
		currencyModel.AddCurrency(result.pointCount / 2);

		// The rate popup shows at most once a day, while enabled.
		RateSaveData rate = progressSave.rateSaveData;
		// Whole days since the Unix epoch by the local clock, so "today" changes at local
		// midnight.
		int today = (int)(DateTime.Now - DateTime.UnixEpoch).TotalDays;
		if (rate.enabled && rate.lastRateMessageShown != today)
		{
			rate.lastRateMessageShown = today;
			// Writing it back goes through the setter, which stores the change and dispatches the
			// save signal.
			progressSave.rateSaveData = rate;
			windowFactory.CreateRateWindow().Show();
		}
	}
}

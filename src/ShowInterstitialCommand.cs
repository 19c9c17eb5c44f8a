/*
 * Shows an interstitial through BI.Services when TryShowInterstitialSignal fires.
 */
using BI.Services;
using strange.extensions.command.impl;

public class ShowInterstitialCommand : Command
{
	public override void Execute()
	{
		Interstitial.Show();
	}
}

/*
 * Opens the platform leaderboard UI through Unity's Social API on click.
 */
using UnityEngine;

public class ShowLeaderboardsButtonMediator : ButtonMediator<ShowLeaderboardsButtonView>
{
	protected override void OnClick()
	{
		Social.ShowLeaderboardUI();
	}
}

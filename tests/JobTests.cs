using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : Game
{
	[Fact]
	public void MoveSlidesMergesAndScores()
	{
		Start();
		Board((0, 0, 1), (2, 0, 1), (3, 3, 2));
		Key(KeyCode.LeftArrow);
		Assert.Equal((2, 2, 3), (Value(0, 0), Value(0, 3), map.GetTiles().Count));
		Assert.Equal("2", Text("Score"));
		Board((0, 0, 1));
		Key(KeyCode.DownArrow);
		Assert.Single(map.GetTiles());
	}

	[Fact]
	public void GameOverStoresBestShowsResultThenReward()
	{
		Start();
		AlmostOver();
		Get<GameplayModel>().gameplayResult.pointCount = 40;
		Key(KeyCode.UpArrow);
		Assert.Equal(("40", "40", "0", "RatePopup"), (Text("ResultScore"), Text("ResultBest"), Text("Coins"), Top()));
		Play(3);
		Assert.Equal("20", Text("Coins"));
		Start();
		Assert.Equal((40, 20), (Get<IProgressSave>().maxScoreStandard, Get<CurrencyModel>().GetCurrencyCount()));
	}

	[Fact]
	public void FirstGameRunsTheTutorial()
	{
		Start(false);
		Assert.Equal((2, 1), (map.GetTiles().Count, Value(3, 3)));
		Key(KeyCode.LeftArrow);
		Assert.Equal(2, Value(3, 0));
		Assert.Equal(0, GameObject.Find("TopPanel").GetComponent<CanvasGroup>().alpha);
	}

	[Fact]
	public void MergingMovesFillTheCombo()
	{
		Start();
		for (int i = 0; i < 4; i++)
		{
			Board((0, 0, 1), (1, 0, 1));
			Key(KeyCode.LeftArrow);
		}
		Assert.Contains("AudioSource.Play", log.ToString());
		Assert.True(GameObject.Find("Upgrade").GetComponent<Button>().interactable);
	}

	[Fact]
	public void PowerButtonShowsThenUsesFreeThenPaid()
	{
		Start();
		IProgressSave save = Get<IProgressSave>();
		Button button = GameObject.Find("Upgrade").GetComponent<Button>();
		void Use()
		{
			button.interactable = true;
			Click("Upgrade");
		}
		Use();
		Assert.Equal("upgradePowerWindow", Top());
		Board((0, 0, 1), (1, 1, 1), (2, 2, 3));
		Use();
		Assert.Equal((2, 3), (Value(1, 1), Value(2, 2)));
		save.currencyCount = 30;
		Use();
		Assert.Equal(5, save.currencyCount);
		Use();
		Assert.Equal("ShopWindow", Top());
		save.currencyCount = 25;
		button.GetComponent<PowerBtnView>().useOnRemove = true;
		Object.Destroy(button);
		Assert.Equal(0, save.currencyCount);
	}

	[Fact]
	public void PauseGoesBackToMenuWhoseButtonsWork()
	{
		Start();
		Click("Menu");
		Click("BackToMenu");
		Play(1);
		Click("Leaderboards");
		GameplayModel old = Get<GameplayModel>();
		Click("Play");
		Play(1);
		Assert.NotSame(old, Get<GameplayModel>());
		Assert.Matches("Interstitial.Show(.|\n)*ShowLeaderboardUI", log.ToString());
	}

	[Fact]
	public void EscapeGoesToTheHighestPriority()
	{
		Start();
		Key(KeyCode.Escape);
		Click("Currency");
		Key(KeyCode.Escape);
		Assert.Equal("PauseWindow", Top());
		Key(KeyCode.Escape);
		Assert.Null(Top());
	}

	[Fact]
	public void LoaderTurnsAndHidesAfterThreeSecondsOrOnFocusLost()
	{
		Start();
		Assert.NotEqual(0, GameObject.Find("LoaderIcon").transform.localRotation.eulerAngles.z);
		Play(2.5f);
		Assert.Null(GameObject.Find("LoaderWindow"));
		Start();
		Engine.Focus(false);
		Assert.Null(GameObject.Find("LoaderWindow"));
	}

	[Fact]
	public void RatePopupButtons()
	{
		Start();
		foreach (string button in new[] { "NotNow", "Never", "Give5" })
		{
			Get<IProgressSave>().rateSaveData = new RateSaveData();
			Get<WindowFactory>().CreateRateWindow().Show();
			Play(0.1f);
			Click(button);
			Assert.Equal((null, button == "NotNow"), (Top(), Get<IProgressSave>().rateSaveData.enabled));
		}
		Assert.Contains("OpenURL", log.ToString());
	}

	[Fact]
	public void RemoteConfigFetchesEveryTenMinutesAndActivatesOnLoad()
	{
		Start();
		Play(600);
		Click("Menu");
		Click("BackToMenu");
		Assert.Matches("^(RemoteConfig.Fetch\n){2}RemoteConfig.ActivateFetched", string.Join("\n", log.ToString().Split('\n').Where(line => line.StartsWith("Remote"))));
	}

	[Fact]
	public void DemoStartsANewGameAfterGameOver()
	{
		Scenes.demo = true;
		Start();
		GameplayModel old = Get<GameplayModel>();
		AlmostOver();
		Play(2);
		Assert.NotSame(old, Get<GameplayModel>());
	}
}

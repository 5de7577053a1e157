/*
 * Drives losing a level and what follows it: a loose ball or a ball that hits a rival ends the
 * match, and the game-over buttons retry, go back to the map, go on to the next level or pay to
 * skip it. The last tests check that the Chartboost interstitial keeps its gap between shows.
 */
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LosingTests : MatchTest
{
	const string Canvas = "GameController/Canvas/";

	static GameManager Game => GameManager.instance;

	// A pass into the empty left of the field: nobody receives it.
	static void PassToNobody() => TapField(-8, 0.75f);

	/// <summary>
	/// 4.5 s covers the roughly two seconds of loose ball that end the match plus the two seconds
	/// more before the retry button is up, as the first test times them.
	/// </summary>
	static void LoseByLooseBall()
	{
		PassToNobody();
		Wait(4.5f);
		Assert.True(Active(Buttons + "RetryButton"));
	}

	[Fact]
	public void ABallLooseOverTwoSecondsEndsTheMatchWithTheGameOverPanel()
	{
		Play();
		PassToNobody();
		// The loss falls between 1.8 s and 2.1 s of loose ball, so these two waits bracket the
		// two-second limit.
		Wait(1.8f);
		Assert.False(Game.isGameOver);
		Wait(0.3f);
		Assert.True(Game.isGameOver);
		Assert.True(Active(Canvas + "FailImage"));
		Wait(2);
		Assert.True(Active(Buttons + "RetryButton"));
		Assert.True(Active(Canvas + "MissionsPanel"));
		// After a loss the play button wears the pay-to-skip sprite; pressing it opens the skip
		// panel.
		Assert.Equal("UI/PayToSkipButton", Get<UnityEngine.UI.Image>(Buttons + "PlayButton").sprite.name);
		Assert.False(Active(Canvas + "WinPanel"));
	}

	[Fact]
	public void TheBallHittingARivalEndsTheMatchAtOnce()
	{
		Play();
		PassTo("Player3");
		Wait(1);
		// Rival3 is tapped while Player3 holds the ball; half a second later the match is over,
		// with no two-second wait.
		Tap("Rival3");
		Wait(0.5f);
		Assert.True(Game.isGameOver);
		Assert.True(Active(Canvas + "FailImage"));
	}

	[Fact]
	public void RetryReloadsTheLevelWithoutTheStartMenuOnce()
	{
		Play();
		LoseByLooseBall();
		Click(Buttons + "RetryButton");
		Wait(0.1f);
		Assert.True(Game.isRetry);
		// On a retry the missions panel is skipped and passes work without pressing Play.
		Assert.False(Active(Canvas + "MissionsPanel"));
		PassTo("Player2");

		// Opening the level afresh clears the retry, so the missions panel is back.
		Open("Stage 1");
		Assert.False(Game.isRetry);
		Assert.True(Active(Canvas + "MissionsPanel"));
	}

	[Fact]
	public void BackLoadsTheWorldMap()
	{
		Play();
		LoseByLooseBall();
		Click(Buttons + "BackButton");
		Wait(0.1f);
		Assert.Equal("WorldMap", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void NextLoadsTheNextLevelOrTheMapBeforeAStopper()
	{
		// Stage 1 is level index 2, so Next loads index 3, StageX03.
		Play(lastUnlocked: 5);
		LoseByLooseBall();
		Click(Buttons + "NextButton");
		Wait(0.1f);
		Assert.Equal("StageX03", SceneManager.GetActiveScene().name);

		// The level after David_W1_L5 waits behind an unbroken stopper.
		Play("David_W1_L5", 12);
		LoseByLooseBall();
		Click(Buttons + "NextButton");
		Wait(0.1f);
		Assert.Equal("WorldMap", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SkipLevelPaysAndLoadsTheNextLevel()
	{
		// The skip costs 1000 coins: 1500 falls to 500, index 3 is unlocked and its scene loads.
		data.coins = 1500;
		Play();
		LoseByLooseBall();
		Click(Buttons + "PlayButton");
		Assert.True(Active(Canvas + "SkipLevelPanel/SkipPanel"));
		Click(Canvas + "SkipLevelPanel/SkipPanel/YellowCard/PayButton");
		Wait(0.1f);
		Assert.Equal(500, data.coins);
		Assert.Equal(3, data.GetLastUnlockedLevelIndex());
		Assert.Equal("StageX03", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SkipLevelWithTooFewCoinsShowsTheBuyCoinsPanelAndTakesNothing()
	{
		// 999 is one coin short of the 1000 a skip costs, so coins, the unlocked index 2 and the
		// scene all stay as they were.
		data.coins = 999;
		Play();
		LoseByLooseBall();
		Click(Buttons + "PlayButton");
		Click(Canvas + "SkipLevelPanel/SkipPanel/YellowCard/PayButton");
		Wait(0.1f);
		Assert.True(Active(Canvas + "SkipLevelPanel/BuyCoinsPanel"));
		Assert.Equal(999, data.coins);
		Assert.Equal(2, data.GetLastUnlockedLevelIndex());
		Assert.Equal("Stage 1", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TheGameOverInterstitialWaitsItsGapBetweenShows()
	{
		Play();
		LoseByLooseBall();
		Assert.Empty(Chartboost.shownInterstitials); // not on the first call, before the 60 s gap

		// After 60 s the gap has passed, so the next loss shows one interstitial at the GameOver
		// location.
		Wait(60);
		Click(Buttons + "RetryButton");
		LoseByLooseBall();
		Assert.Equal(new[] { "GameOver" }, Chartboost.shownInterstitials);

		// This loss comes well inside 60 s of the last show, so the list still has one entry.
		Click(Buttons + "RetryButton");
		LoseByLooseBall();
		Assert.Single(Chartboost.shownInterstitials);
	}

	[Fact]
	public void TheGameOverInterstitialShowsOnTheFirstCallWhenSetSo()
	{
		Play();
		// Set after Play on the first location, so the very first loss already shows it.
		UniversalChartboostManager.instance.locations[0].showOnFirstCall = true;
		LoseByLooseBall();
		Assert.Equal(new[] { "GameOver" }, Chartboost.shownInterstitials);
	}
}

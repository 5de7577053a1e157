/*
 * Checks the rewarded video and leaderboard flows through the menus, reading the coins and scores
 * recorded by the test versions of those services.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
	const string Coins = "Canvas/CoinsAndStarsPanel/CoinsPanel/CoinsText";

	[Fact]
	public void ARewardedVideoAddsItsCoinsOnceAfterTheManagerCameThroughAnotherScene()
	{
		data.coins = 100;
		// With 100 coins and a 250-coin video the total must be 350, and it must be added only
		// once.
		Chartboost.rewardedVideoCoins = 250;
		Open("MainScene");
		Click("Canvas/PlayButton");
		Click("Canvas/RewardedVideoButton");
		Assert.Equal(350, data.coins);
		Assert.Equal("350", TextOf(Coins));
		Assert.False(Active("Canvas/NoRewardedVideoAvailablePanel"));
	}

	[Fact]
	public void WithNoVideoCachedThePanelShowsAndTheNextTryPlaysOne()
	{
		Open("WorldMap");
		Chartboost.Reset(); // the service has no video ready
		Click("Canvas/RewardedVideoButton");
		Assert.Equal("There are no rewards available at this time. Try again later", TextOf("Canvas/NoRewardedVideoAvailablePanel/Text"));
		// The refused video adds nothing to the starting 0 coins.
		Assert.Equal(0, data.coins);
		Click("Canvas/RewardedVideoButton");
		Assert.Equal(Chartboost.rewardedVideoCoins.ToString(), TextOf(Coins));
	}

	[Fact]
	public void TheTotalScoreIsSubmittedOnceSignedInAndTheLeaderboardShowsIt()
	{
		data.SaveLevelData("TutorialStart", new LevelData { highscore = 4000, missionsMask = 0b1 });
		Open("MainScene");
		Click("Canvas/PlayButton");
		// One level's saved score: highscore 4000 plus 25000 for its one mission bit is 29000.
		Assert.Equal(29000, PlayGameServices.scores["YOUR_LEADERBOARD_ID"]);
		Click("Canvas/BackButton");
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { Click("Canvas/LeaderboardButton"); }
		finally { Console.SetOut(console); }
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 29000", output.ToString());
	}
}

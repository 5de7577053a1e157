using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	[Fact]
	public void PassesScoreAndAGoalWinsAndSaves()
	{
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 2);
		Open("Stage 1");
		Assert.Equal("Level 3", TextOf("GameController/Canvas/MissionsPanel/LevelTitle"));
		Click("GameController/Canvas/ButtonsPanel/PlayButton");
		Tap("Player2");
		Wait(1);
		Assert.True(Get<ScoreManager>("GameController").points > 0);
		Tap("Player3");
		Wait(1);
		Tap("Player4");
		Wait(1);
		Host.Run("tap 368 770");
		Wait(8);
		Assert.True(Active("GameController/Canvas/WinPanel"));
		Assert.True(data.FindLevelDataByLevelName("Stage 1").highscore > 0);
		Assert.True(data.coins > 0);
		Assert.Equal(3, data.GetLastUnlockedLevelIndex());
	}
}

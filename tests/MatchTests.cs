using System;
using UnityEngine;
using Xunit;

// A level played as a user plays it: Play, taps on teammates and on the goal.
public abstract class MatchTest : GameTest
{
	protected const string Buttons = "GameController/Canvas/ButtonsPanel/";

	protected static ScoreManager Score => Get<ScoreManager>("GameController");

	protected static Transform Holder => GameObject.FindWithTag("Ball").transform.parent;

	// Opens Stage 1 (the third level) as the last unlocked level and presses Play.
	internal static void Play(string scene = "Stage 1", int lastUnlocked = 2)
	{
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", lastUnlocked);
		Open(scene);
		Click(Buttons + "PlayButton");
	}

	// A tap on the screen point of a spot on the field (y 0, where the tap's ray meets the ground).
	protected static void TapField(float x, float z)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, 0, z));
		Host.Run(FormattableString.Invariant($"tap {p.x} {p.y}"));
	}

	// Taps a teammate and waits until he holds the ball.
	internal static void PassTo(string player)
	{
		Tap(player);
		for (int i = 0; i < 120 && Holder?.name != player; i++) Wait(Host.Frame);
		Assert.Equal(player, Holder?.name);
	}

	internal static void Shoot(float x = 3) => TapField(x, 30);
}

public class MatchTests : MatchTest
{
	[Fact]
	public void StartPanelShowsTheLevelAndSavedProgress()
	{
		data.coins = 250;
		data.SaveLevelData("Stage 1", new LevelData { highscore = 9000, missionsMask = 0b101 });
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 2);
		Open("Stage 1");
		const string c = "GameController/Canvas/";
		Assert.Equal("Level 3", TextOf(c + "MissionsPanel/LevelTitle"));
		Assert.Equal("Score in less than 8 seconds", TextOf(c + "MissionsPanel/Mission1"));
		Assert.True(Active(c + "MissionsPanel/Mission1/MissionCompletedLine"));
		Assert.False(Active(c + "MissionsPanel/Mission2/MissionCompletedLine"));
		Assert.Equal("UI/Star", Get<UnityEngine.UI.Image>(c + "StarsPanel/Star2").sprite.name);
		Assert.Equal("UI/EmptyStar", Get<UnityEngine.UI.Image>(c + "StarsPanel/Star3").sprite.name);
		Assert.Equal("9000", TextOf(c + "HiScorePanel/Score"));
		Assert.Equal("250", TextOf(c + "CoinsAndStarsPanel/CoinsPanel/CoinsText"));
		Assert.Equal("2", TextOf(c + "CoinsAndStarsPanel/StarsPanel/StarsText"));
		Assert.False(Active(Buttons + "RetryButton"));
	}

	[Fact]
	public void TapsPassOnlyAfterPlayAndScoreByDistanceAndCombo()
	{
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 2);
		Open("Stage 1");
		Tap("Player3");
		Wait(1);
		Assert.Equal("Player1", Holder.name);

		Click(Buttons + "PlayButton");
		int combo = 0;
		Score.comboDone += n => combo = n;
		PassTo("Player3");
		Assert.Equal(7200, Score.points); // 12 m x 500, long pass x1.2
		PassTo("Player4");
		// Without the combo a pass of at most 8 m gives 4800; the first combo multiplies by 1.75.
		Assert.Equal(1, combo);
		Assert.True(Score.points - 7200 >= 6 * 500 * 1.75f, "combo points " + Score.points);
		Wait(1);
		Assert.Equal(Score.points.ToString(), TextOf("GameController/Canvas/PointsText"));

		int before = Score.points; // a pass after holding the ball over 0.6 s ends the combo
		PassTo("Player3");
		Assert.Equal(before + 3000, Score.points);
		Assert.Equal(1, combo);
	}

	[Fact]
	public void AGoalWinsAndSavesProgress()
	{
		Play();
		PassTo("Player3");
		PassTo("Player4");
		int points = Score.points;
		Shoot();
		Wait(6);
		Assert.True(Active("GameController/Canvas/WinPanel"));
		Assert.Equal(points.ToString(), TextOf("GameController/Canvas/WinPanel/ScorePanel/Value"));
		Assert.Equal(points.ToString(), TextOf("GameController/Canvas/HiScorePanel/Score"));
		Assert.Equal((points / 100).ToString(), TextOf("GameController/Canvas/WinPanel/CoinsPanel/CoinsValue"));
		Assert.True(Active(Buttons + "NextButton"));
		Assert.False(Active("GameController/Canvas/FailImage")); // the loose-ball timer ends nothing after a goal
		Assert.Equal("UI/Star", Get<UnityEngine.UI.Image>("GameController/Canvas/StarsPanel/Star3").sprite.name);

		Engine.Reset();
		PlayerPrefs.filePath = PlayerPrefs.filePath; // a restart: read back from the file
		var saved = new GeneralDataRepository();
		Assert.Equal(points, saved.FindLevelDataByLevelName("Stage 1").highscore);
		Assert.Equal(points / 100, saved.coins);
		Assert.Equal(3, saved.GetLastUnlockedLevelIndex());
		Assert.Equal(3, saved.GetStars()); // in time, from outside the area, over 12000 points
	}

	[Fact]
	public void ReplayingAnOlderLevelKeepsTheHighScoreAndTheUnlockedLevel()
	{
		data.SaveLevelData("Stage 1", new LevelData { highscore = 99999 });
		Play(lastUnlocked: 5);
		PassTo("Player4");
		Shoot();
		Wait(3);
		Assert.True(data.coins > 0);
		Assert.Equal(99999, data.FindLevelDataByLevelName("Stage 1").highscore);
		Assert.Equal(5, data.GetLastUnlockedLevelIndex());
	}
}

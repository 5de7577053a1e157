/*
 * Checks the in-game tutorial in TutorialStart: when its panel shows, how a win or a retry hides
 * it, and the slow motion and step its waypoint brings. OpenTutorial waits 0.1 s after loading so
 * the tutorial has set itself up before it is read.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : MatchTest
{
	const string Tutorial = "InGameTutorial";

	/// <summary>
	/// Reads the Canvas component's enabled flag, not whether the object is active.
	/// </summary>
	static bool TutorialShown => Get<Canvas>(Tutorial).enabled;

	static void OpenTutorial()
	{
		Open("TutorialStart");
		Wait(0.1f);
	}

	[Fact]
	public void TheTutorialPanelShowsItsTextUntilTheFirstWin()
	{
		OpenTutorial();
		Assert.True(TutorialShown);
		Assert.True(Active(Tutorial + "/Panel"));
		Assert.Equal(I18n.Translate(StringKey.TutorialComboDescription), TextOf(Tutorial + "/Panel/TutorialText"));

		Click(Buttons + "PlayButton");
		PassTo("Player3");
		PassTo("Player4");
		Shoot();
		Wait(3);
		Assert.True(Active("GameController/Canvas/WinPanel"));
		OpenTutorial();
		// After the first win the tutorial no longer shows in this level.
		Assert.False(TutorialShown);
	}

	[Fact]
	public void TheTutorialIsSkippedOnceAfterARetry()
	{
		OpenTutorial();
		Click(Buttons + "PlayButton");
		// A tap far to the left sends the ball away from everyone, losing the match so a retry is
		// offered.
		TapField(-8, 0.75f);
		Wait(4.5f);
		Click(Buttons + "RetryButton");
		Wait(0.1f);
		// The retry skips the tutorial once; opening the level afresh shows it again.
		Assert.False(TutorialShown);
		OpenTutorial();
		Assert.True(TutorialShown);
	}

	[Fact]
	public void TheFirstPassCelebratesOnceAndTheWaypointSlowsTimeAndShowsItsStep()
	{
		OpenTutorial();
		Click(Buttons + "PlayButton");
		PassTo("Player2");
		Assert.True(Active("GameController/Canvas/Great"));
		Assert.Equal(1f, Time.timeScale);
		Wait(0.4f); // his run with the ball reaches the tutorial waypoint
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(Active(Tutorial + "/TutorialStep"));
		Assert.Contains(Object.FindObjectsOfType<AudioSource>(), a => a.playedClips.Exists(c => c.name == "Sounds/Tutorial"));

		PassTo("Player3"); // the combo that the step asks for, while slowed
		Wait(0.5f);
		Assert.Equal(1f, Time.timeScale); // his run with the ball ends the slow motion
		Wait(2);
		PassTo("Player1");
		PassTo("Player2");
		// The celebration is shown for the first pass only, not for a later pass to Player2.
		Assert.False(Active("GameController/Canvas/Great"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void ALevelStartsAtNormalSpeedWhateverSlowMotionTheLastSceneLeft()
	{
		OpenTutorial();
		Click(Buttons + "PlayButton");
		PassTo("Player2");
		Wait(0.4f);
		Assert.Equal(0.5f, Time.timeScale);
		Open("Stage 1");
		// Opening a level puts the time scale back to 1, though the tutorial left it at 0.5.
		Assert.Equal(1f, Time.timeScale);
	}
}

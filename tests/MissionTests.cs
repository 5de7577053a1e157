using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A level played as a user plays it: perks bought on the start panel, Play, taps on teammates, the field and the holder.
public abstract class PlayTest : MatchTest
{
	protected const string Canvas = "GameController/Canvas/", Done = Canvas + "MissionCompletedPanel/MissionText";

	protected static void PlayWith(string scene, PerkId perk = PerkId.None)
	{
		if (perk != PerkId.None)
		{
			data.coins += 1000;
			data.UnlockPerk(perk);
		}
		Open(scene);
		if (perk != PerkId.None) Buy(perk);
		Click(Canvas + "ButtonsPanel/PlayButton");
	}

	protected static void Buy(PerkId perk)
	{
		Click(Canvas + "PerkButton");
		Click(Canvas + "PerkPanel/PerkLetterbox/" + perk + "Button");
		Click(Canvas + "PerkDescriptionPopup/YellowCard/ConfirmButton");
	}

	// Waits (at most 5 s) until the condition holds.
	protected static void Until(Func<bool> condition)
	{
		for (int i = 0; i < 300 && !condition(); i++) Wait(Host.Frame);
		Assert.True(condition());
	}

	protected static Mission Mission(Type type) => (Mission)Controller.GetComponent(type);

	// The mission's bit in this match's missions mask.
	protected static bool Completed(Type type) =>
		(GameManager.instance.levelData.missionsMask >> Array.IndexOf(Controller.GetComponent<MissionManager>().missions, Mission(type)) & 1) == 1;
}

public class MissionTests : PlayTest
{
	static string Star(int i) => Get<Image>(Canvas + "StarsPanel/Star" + i).sprite.name;

	[Fact]
	public void AGoalPathEarnsScoreTimeLimitAndOutsideTheAreaAndSavesTheirStars()
	{
		PlayWith("Stage 1");
		PassTo("Player2");
		PassTo("Player3");
		Assert.False(Completed(typeof(ScoreMission)));
		Assert.False(Active(Done));
		PassTo("Player4");
		Assert.True(Completed(typeof(ScoreMission)));
		Assert.Equal("Get 12000 points", TextOf(Done));
		Assert.False(Completed(typeof(TimeLimitMission)) || Completed(typeof(GoalFromOutsideTheAreaMission)));
		Shoot();
		Wait(1);
		Assert.True(Completed(typeof(TimeLimitMission)) && Completed(typeof(GoalFromOutsideTheAreaMission)));
		Assert.Equal("Score from outside the area", TextOf(Done));
		Wait(6);
		Assert.True(Active(Canvas + "WinPanel"));
		Assert.Equal(0b111, data.FindLevelDataByLevelName("Stage 1").missionsMask);
		Assert.Equal(3, data.GetStars());
		Assert.All(new[] { 1, 2, 3 }, i => Assert.Equal("UI/Star", Star(i)));
	}

	[Fact]
	public void ASlowGoalMissesTheTimeLimitAndItsStar()
	{
		PlayWith("Stage 1");
		Wait(8);
		PassTo("Player2");
		PassTo("Player3");
		PassTo("Player4");
		Shoot();
		Wait(1);
		Assert.False(Completed(typeof(TimeLimitMission)));
		Wait(6);
		Assert.Equal(0b110, data.FindLevelDataByLevelName("Stage 1").missionsMask);
		Assert.Equal(2, data.GetStars());
		Assert.Equal("UI/Star", Star(2));
		Assert.Equal("UI/EmptyStar", Star(3));
	}

	[Fact]
	public void TheFirstPassCompletesItsMission()
	{
		PlayWith("TutorialStart");
		Wait(1);
		Assert.False(Completed(typeof(FirstPassMission)));
		PassTo("Player2");
		Assert.True(Completed(typeof(FirstPassMission)));
		Assert.Equal("Pass the ball", TextOf(Done));
	}

	[Theory]
	[InlineData(true, "Player3", "Player4")] // a long pass, then a goal after two passes
	[InlineData(false, "Player2", "Player3", "Player4")]
	public void AGoalWithinTheRequiredPassesCompletesThePassMission(bool completes, params string[] passes)
	{
		PlayWith("David_W3_L10"); // Pass 2
		foreach (var p in passes) PassTo(p);
		Shoot();
		Wait(1);
		Assert.True(GameManager.instance.isGameOver && Active(Canvas + "GoalImage"));
		Assert.Equal(completes, Completed(typeof(PassMission)));
	}

	[Fact]
	public void ALongPassCompletesTheLongPassMission()
	{
		PlayWith("Xevi_StageE03"); // LongPass 1
		PassTo("Player2");
		Assert.False(Completed(typeof(LongPassMission)));
		PassTo("Player4");
		Assert.True(Completed(typeof(LongPassMission)));
		Assert.Equal(Mission(typeof(LongPassMission)).translatedDescription, TextOf(Done));
	}

	[Fact]
	public void AQuickPassCompletesTheComboMission()
	{
		PlayWith("Franky_W2L10"); // Combo 2
		PassTo("Player2");
		Wait(1);
		PassTo("Player3"); // held too long: no combo
		Assert.False(Completed(typeof(ComboMission)));
		PassTo("Player4");
		Assert.True(Completed(typeof(ComboMission)));
		Assert.Equal(Mission(typeof(ComboMission)).translatedDescription, TextOf(Done));
	}

	// Player4's run sets Rival3 chasing him: a pass away in his slide counts the tackle as caused and grazes him.
	[Theory]
	[InlineData("Franky_W3L1", typeof(GrazeMission))] // Graze 2
	[InlineData("Xevi_StageX04", typeof(CauseSlidetackleMission))] // CauseSlidetackle 2
	public void TwoGrazesOrCausedTacklesCompleteTheirMission(string scene, Type type)
	{
		PlayWith(scene);
		int tackles = 0;
		Score.slidetackleCaused += () => tackles++;
		PassTo("Player2");
		PassTo("Player3");
		PassTo("Player4");
		Until(() => tackles == 1);
		PassTo("Player3");
		Assert.Equal(1, Mission(type).current);
		Assert.False(Completed(type));
		Wait(0.3f); // Rival2's run brings him beside the next pass
		PassTo("Player4");
		Until(() => tackles == 2);
		Assert.True(Completed(type));
		Assert.Equal(Mission(type).translatedDescription, TextOf(Done));
	}

	// Player5's ball brings the level's two slide tacklers to him together: his shot dodges both and wins.
	[Fact]
	public void TwoCausedTacklesThenAGoalWinTheMatch()
	{
		PlayWith("Xevi_StageX04"); // CauseSlidetackle 2
		int tackles = 0;
		Score.slidetackleCaused += () => tackles++;
		PassTo("Player4");
		PassTo("Player5");
		Until(() => tackles == 2);
		Shoot();
		Wait(6);
		Assert.True(Active(Canvas + "WinPanel"));
		Assert.True(Completed(typeof(CauseSlidetackleMission)));
	}

	[Theory]
	[InlineData(-3.5f, true)] // Player5's shot through the left post, near the goal
	[InlineData(-3f, false)]
	public void AGoalOffThePostCompletesPostAndGoal(float shot, bool completes)
	{
		PlayWith("StageX03");
		PassTo("Player4");
		Wait(0.5f); // Player5's run
		PassTo("Player5");
		Shoot(shot);
		Wait(1);
		Assert.True(Active(Canvas + "GoalImage"));
		Assert.Equal(completes, Completed(typeof(PostAndGoalMission)));
	}

	[Fact]
	public void TheSecretPlayCompletesWhenItsRunEnds()
	{
		PlayWith("Santi_X3");
		PassTo("Player2");
		Wait(1);
		PassTo("Player3");
		Assert.False(Completed(typeof(SecretPlayMission)));
		Wait(1);
		Assert.True(Completed(typeof(SecretPlayMission)));
		Assert.Equal("Find the secret play", TextOf(Done));
	}

	// A fireball burns Rival3 as he comes for Player4, then the goalkeeper beside the shot.
	[Theory]
	[InlineData("Franky_W3L6", typeof(BurnRivalsMission))] // BurnRivals 2
	[InlineData("StageLong05", typeof(BurnGoalkeeperMission))]
	public void BurningRivalsAndTheGoalkeeperCompleteTheirMissions(string scene, Type type)
	{
		PlayWith(scene, PerkId.Fireball);
		Tap("Player1");
		Wait(0.6f);
		PassTo("Player3");
		PassTo("Player4");
		Until(() => GameObject.Find("Rival3").GetComponent<CapsuleCollider>() == null);
		Assert.False(Completed(type));
		Shoot();
		Wait(1);
		Assert.True(Completed(type));
		Assert.Equal(Mission(type).translatedDescription, TextOf(Done));
	}

	// Completed by breaking the frozen goalkeeper: PerkTests.FreezesIceBreaksOnTouch.
	[Fact]
	public void AWinPastAFrozenGoalkeeperDoesNotBreakHim()
	{
		PlayWith("David_W3_L2", PerkId.Freeze);
		Tap("Player1");
		Wait(0.6f);
		PassTo("Player2");
		PassTo("Player3");
		PassTo("Player4");
		Shoot();
		Wait(1);
		Assert.True(Active(Canvas + "GoalImage"));
		Assert.False(Completed(typeof(BreakFrozenRivalsMission)));
	}
}

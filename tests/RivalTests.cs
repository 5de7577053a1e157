using UnityEngine;
using Xunit;

public class RivalTests : MatchTest
{
	[Fact]
	public void AChasingRivalSlideTacklesTheHolder()
	{
		Play();
		int caused = 0;
		Score.slidetackleCaused += () => caused++;
		PassTo("Player4"); // his run trigger sets Rival3 chasing him
		Wait(4);
		Assert.True(GameManager.instance.isGameOver);
		Assert.True(Active("Character1_Reference")); // Player4's ragdoll
		Assert.Null(Holder);
		Assert.Equal(1, caused);
		Assert.Equal(12000 + 5000, Score.points);
	}

	[Fact]
	public void TheBallPassingARivalsSideScoresOneGraze()
	{
		Play();
		int grazes = 0;
		Score.rivalGrazed += () => grazes++;
		PassTo("Player3");
		Wait(1);
		TapField(-4, 15.4f); // past Rival3 at (-4, 14), out of his reach: his body and his wider trigger both see it leave
		Wait(0.6f);
		Assert.Equal(1, grazes);
		Assert.Equal(7200 + 2500, Score.points);
		Assert.Contains("Grazed", GameObject.Find("Rival3/TikiPlayer").GetComponent<Animator>().firedTriggers);
	}

	[Fact]
	public void TheBallTouchingAPostScoresAndCanStillGoIn()
	{
		Play();
		PassTo("Player4");
		TapField(3.4f, 30);
		Wait(0.5f);
		Assert.Equal(12000 + 25000, Score.points);
		Assert.True(Active("GameController/Canvas/GoalImage"));
	}

	[Fact]
	public void TheGoalkeeperMovesToStopAShot()
	{
		Play();
		PassTo("Player4");
		TapField(1.5f, 30); // past where he stands at the start
		Wait(1);
		Assert.True(GameManager.instance.isGameOver);
		Assert.True(Active("GameController/Canvas/FailImage"));
		Assert.False(Active("GameController/Canvas/GoalImage"));
	}
}

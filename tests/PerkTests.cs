/*
 * Drives perks end to end as a player would: a level that unlocks a perk, buying it with coins on
 * the start panel, and then firing it in play to check its effect on time scale, rivals, score and
 * missions. Tests build on PlayTest, where PlayWith adds coins, unlocks and buys the perk before
 * Play, and FirePerk then taps the holder to trigger it. Each test depends on its scene's fixed
 * layout, so a pass to a named teammate and a rival's run arrive at known times.
 */
using UnityEngine;
using Xunit;

public class PerkTests : PlayTest
{
	const string Letterbox = Canvas + "PerkPanel/PerkLetterbox/";

	/// <summary>
	/// The ball is looked up by tag on every read, so the property always returns the
	/// FireballTrigger on the ball in the current scene.
	/// </summary>
	static FireballTrigger Fireball => GameObject.FindWithTag("Ball").GetComponent<FireballTrigger>();

	// Tapping the ball holder fires the bought perk after half a second of slow motion.
	static void FirePerk()
	{
		Tap("Player1");
		// Right after the tap, time runs at 0.1 and Player1 still holds the ball, so the perk has
		// not fired yet.
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal("Player1", Holder.name);
		// 0.6 s passes the half second with a small margin, so the perk has fired when the test
		// goes on.
		Wait(0.6f);
	}

	[Fact]
	public void ALevelUnlockingAPerkShowsItOnceAndListsItWithItsPrice()
	{
		Open("David_Level_08-copia");
		Wait(0.1f);
		// Opening this level records Slowdown as unlocked and shows the panel.
		Assert.True(Active(Canvas + "PerkUnlockedPanel"));
		Assert.True(data.IsPerkUnlocked(PerkId.Slowdown));
		Click(Canvas + "PerkUnlockedPanel/CloseButton");
		Open("David_Level_08-copia");
		Wait(0.1f);
		// The unlock is already recorded, so a second visit shows no panel.
		Assert.False(Active(Canvas + "PerkUnlockedPanel"));
		Click(Canvas + "PerkButton");
		Assert.Equal("100", TextOf(Letterbox + "SlowdownButton/CoinsText"));
		// Fireball was never unlocked, so it gets no button in the letterbox.
		Assert.False(Active(Letterbox + "FireballButton"));
	}

	[Fact]
	public void BuyingTakesThePriceOrShowsNotEnoughCoinsAndTakesNothing()
	{
		// 120 coins cover Slowdown at 100 but not Fireball, so one level checks both outcomes.
		data.coins = 120;
		data.UnlockPerk(PerkId.Fireball);
		data.UnlockPerk(PerkId.Slowdown);
		Open("Stage 1");
		Click(Canvas + "PerkButton");
		Click(Letterbox + "FireballButton");
		Assert.True(Active(Canvas + "NotEnoughCoinsPanel"));
		Assert.False(Active(Canvas + "PerkDescriptionPopup"));
		// The refused purchase takes nothing: coins stay at 120.
		Assert.Equal(120, data.coins);
		Click(Letterbox + "SlowdownButton");
		Assert.Equal("100", TextOf(Canvas + "PerkDescriptionPopup/YellowCard/PerkPriceText"));
		Click(Canvas + "PerkDescriptionPopup/YellowCard/ConfirmButton");
		// 120 - 100 leaves 20.
		Assert.Equal(20, data.coins);
		Assert.Equal(PerkId.Slowdown, PerkManager.selectedPerkId);
		// After one purchase the perk button stops taking clicks, so a level gets at most one
		// bought perk.
		Assert.Equal("button not interactable " + Canvas + "PerkButton\n", Run("click " + Canvas + "PerkButton"));
	}

	[Fact]
	public void SlowdownFiredFromTheHolderSlowsTimeUntilItsTimerEnds()
	{
		PlayWith("Stage 1", PerkId.Slowdown);
		FirePerk();
		Assert.Equal(0.6f, Time.timeScale);
		var timer = Get<Timer>(Canvas + "PerkTimer");
		Wait(9.5f); // 6 s of scaled time
		Assert.Equal(0.6f, Time.timeScale);
		Wait(1);
		// The 6 s perk timer ends between the two checks: still 0.6 at the first, back to 1 after
		// one more second.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(timer.timeRemaining <= 0);
		Assert.False(Active(Canvas + "PerkTimer")); // its closing clip
	}

	[Fact]
	public void FireballBurnsARivalUntilItsTimerEnds()
	{
		PlayWith("Franky_W3L6", PerkId.Fireball); // BurnRivals 2
		FirePerk();
		Assert.True(Fireball.canBurn && Active("FireballLightProjector"));
		PassTo("Player3");
		PassTo("Player4");
		int points = Score.points;
		Until(() => GameObject.Find("Rival3").GetComponent<CapsuleCollider>() == null); // he comes for Player4
		// A burned rival adds 5000 points and loses his RivalController, so he stops chasing.
		Assert.Equal(points + 5000, Score.points);
		Assert.Null(GameObject.Find("Rival3").GetComponent<RivalController>());
		Assert.Equal(1, Mission(typeof(BurnRivalsMission)).current);
		Wait(7);
		// Seven seconds later the fireball's timer has ended, turning off both burning and its
		// light.
		Assert.False(Fireball.canBurn || Active("FireballLightProjector"));
	}

	[Fact]
	public void FreezesIceBreaksOnTouch()
	{
		PlayWith("Xevi_StageX02", PerkId.Freeze); // three more rivals frozen in the area
		FirePerk();
		var keeper = GameObject.Find("Goalkeeper");
		Assert.NotNull(keeper.GetComponent<FreezeTrigger>());
		// A frozen goalkeeper gets a FreezeTrigger and his Goalkeeper behaviour is disabled, so he
		// cannot move to the shot.
		Assert.False(keeper.GetComponent<Goalkeeper>().enabled);
		Assert.Null(GameObject.Find("Rival3").GetComponent<FreezeTrigger>()); // outside the area
		PassTo("Player2");
		PassTo("Player3");
		PassTo("Player4");
		Assert.All(GameObject.FindGameObjectsWithTag("Rival"), r => Assert.True(r.GetComponent<CapsuleCollider>().enabled)); // none touched
		int points = Score.points;
		Shoot(0); // at the goalkeeper
		Wait(1);
		// Breaking the ice adds 5000 points and disables his collider so the ball goes on into the
		// goal, completing BreakFrozenRivalsMission.
		Assert.Equal(points + 5000, Score.points);
		Assert.False(keeper.GetComponent<CapsuleCollider>().enabled);
		Assert.True(Active(Canvas + "GoalImage"));
		Assert.True(Completed(typeof(BreakFrozenRivalsMission)));
	}

	[Fact]
	public void MagnetDrawsALooseBallToATeammate()
	{
		PlayWith("Stage 1", PerkId.Magnet);
		TapField(-4.5f, 6); // wide of Player2
		// Holder is null while the ball is loose, hence the null-conditional; Until gives the
		// magnet up to 5 s to bring it to Player2.
		Until(() => Holder?.name == "Player2");
	}

	[Fact]
	public void EasyComboCountsASlowerPassAsACombo()
	{
		PlayWith("Stage 1", PerkId.EasyCombo);
		int combos = 0;
		Score.comboDone += n => combos++;
		PassTo("Player2");
		Wait(1);
		PassTo("Player3");
		// A one-second hold normally breaks a combo, as in MissionTests; with EasyCombo the same
		// pass counts once.
		Assert.Equal(1, combos);
	}
}

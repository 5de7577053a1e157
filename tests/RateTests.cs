using Xunit;

public class RateTests : MatchTest
{
	const string Canvas = "GameController/Canvas/", Rate = Canvas + "RatePanel";

	// A win in Stage 1 and the time its prompts take to show.
	static void Win()
	{
		Play();
		PassTo("Player4");
		Shoot();
		Wait(8);
		Assert.True(Active(Buttons + "NextButton"));
	}

	[Fact]
	public void FourStarsOpenTheStorePageAndHideThePromptForGood()
	{
		Win();
		Click(Rate + "/StarsPanel/4Star");
		Click(Rate + "/StarsPanel/1Star"); // a second tap while the first is sent does nothing
		Wait(2);
		Assert.Equal(new[] { "market://details?id=com.example.tikitaka" }, UnityEngine.Application.openedUrls);
		Assert.False(Active(Rate));
		Win();
		Assert.False(Active(Rate));
	}

	[Fact]
	public void LaterClosesItTillTheNextWinWhereThreeStarsOpenTheFeedbackMail()
	{
		Win();
		Click(Rate + "/LaterButton");
		Wait(2);
		Assert.False(Active(Rate));
		Win();
		Click(Rate + "/StarsPanel/3Star");
		Wait(2);
		Assert.StartsWith("mailto:", Assert.Single(UnityEngine.Application.openedUrls));
		Assert.False(Active(Rate));
	}

	[Fact]
	public void TheLockerRoomCallToActionTakesTheRatePromptsPlaceOnce()
	{
		data.coins = 500; // pays for a kit not bought yet
		Win();
		Assert.True(Active(Canvas + "CallToActionLockerRoom"));
		Assert.False(Active(Rate));
		Win();
		Assert.False(Active(Canvas + "CallToActionLockerRoom"));
		Assert.True(Active(Rate));
	}
}

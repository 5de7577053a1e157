using System.Linq;
using UnityEngine;
using Xunit;

public class TextsTests : GameTest
{
	const string NoConnection = "Canvas/NoConnection/YellowCard/";

	[Fact]
	public void MenusAndLevelsFollowTheSystemLanguage()
	{
		Application.systemLanguage = SystemLanguage.French;
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 2);
		Open("Stage 1");
		Assert.Equal("Niveau 3", TextOf("GameController/Canvas/MissionsPanel/LevelTitle"));
		Assert.Equal("Marque en moins de 8 secondes", TextOf("GameController/Canvas/MissionsPanel/Mission1"));
		Application.systemLanguage = SystemLanguage.Catalan;
		Application.internetReachability = NetworkReachability.NotReachable;
		Open("Shop");
		Assert.Equal("No hi ha connexió a Internet", TextOf(NoConnection + "IAPTitleText"));
	}

	[Fact]
	public void AKeyMissingFromTheLanguagesTableGivesAnEmptyTextAndALoggedError()
	{
		// The French table lacks the no-connection texts.
		Application.systemLanguage = SystemLanguage.French;
		Application.internetReachability = NetworkReachability.NotReachable;
		Debug.errors.Clear();
		Open("Shop");
		Assert.True(Active("Canvas/NoConnection"));
		Assert.Equal("", TextOf(NoConnection + "IAPTitleText"));
		Assert.Equal("", TextOf(NoConnection + "IAPDescriptionTitleText"));
		Assert.Equal(2, Debug.errors.Count(e => e.StartsWith("I18n")));
	}
}

/*
 * Checks that menu and level texts follow Application.systemLanguage, read again each time a scene
 * opens.
 */
using UnityEngine;
using Xunit;

public class TextsTests : GameTest
{
	const string NoConnection = "Canvas/NoConnection/YellowCard/";

	[Fact]
	public void MenusAndLevelsFollowTheSystemLanguage()
	{
		Application.systemLanguage = SystemLanguage.French;
		// The index counts from 0, so a value of 2 gives the title "Niveau 3".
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
	public void TheNoConnectionPanelIsInSpanishAndFrench()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		Application.systemLanguage = SystemLanguage.Spanish;
		Open("Shop");
		Assert.Equal("No hay conexión a Internet", TextOf(NoConnection + "IAPTitleText"));
		Application.systemLanguage = SystemLanguage.French;
		Open("Shop");
		Assert.Equal("Pas de connexion Internet", TextOf(NoConnection + "IAPTitleText"));
		Assert.StartsWith("Impossible", TextOf(NoConnection + "IAPDescriptionTitleText"));
		// Switching languages must log no errors.
		Assert.Empty(Debug.errors);
	}
}

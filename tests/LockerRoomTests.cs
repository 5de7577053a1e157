/*
 * Checks that locker room choices are saved to preferences and dress the team's players in the
 * next match, while rivals and the goalkeeper wear the level's kit. A rival whose race and kit
 * would clash with the player's takes the level's other race and a substitute kit, and keeps that
 * kit on retry.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LockerRoomTests : MatchTest
{
	// The textures on a footballer's model: skin, shirt, shorts, boots, face, crest, hair.
	static string[] Dress(string player) =>
		Get<SkinnedMeshRenderer>(player + "/TikiPlayer/Character").materials.Select(m => m.mainTexture?.name).ToArray();

	/// <summary>
	/// The first four texture names lose their "LockerRoom/" prefix before comparing; the crest,
	/// index 5, is checked only when one is given, and the face at index 4 never is.
	/// </summary>
	static void AssertDress(string player, string skin, string shirt, string shorts, string boots, string crest = null)
	{
		var d = Dress(player);
		Assert.Equal(new[] { "Skins/" + skin, "Shirts/" + shirt, "Shorts/" + shorts, "Boots/" + boots },
			d.Take(4).Select(n => n.Substring("LockerRoom/".Length)));
		if (crest != null) Assert.Equal("LockerRoom/Crests/" + crest, d[5]);
	}

	[Fact]
	public void ChoicesAreSavedAndDressTheTeamInTheNextMatchBesideTheLevelsRivals()
	{
		Open("LockerRoom");
		foreach (var choice in new[] { "Equipments/ChelseaEquipment", "Boots/BlueBoots", "Skins/AfricanSkin", "Crests/PSGCrest" })
			Click("Canvas/" + choice);
		// The locker room's own model changes at once: material 1 is the shirt.
		Assert.Equal("LockerRoom/Shirts/ChelseaShirt", Get<SkinnedMeshRenderer>("Player").materials[1].mainTexture.name);
		Assert.Equal("ChelseaEquipment", PlayerPrefs.GetString(PlayerLockerRoom.selectedPlayerEquipmentKey));
		Assert.Equal("BlueBoots", PlayerPrefs.GetString(PlayerLockerRoom.selectedPlayerBootsKey));
		Assert.Equal("AfricanSkin", PlayerPrefs.GetString(PlayerLockerRoom.selectedPlayerSkinKey));
		Assert.Equal("PSGCrest", PlayerPrefs.GetString(PlayerLockerRoom.selectedPlayerCrestKey));
		Click("Canvas/BackButton");
		Assert.Equal("WorldMap", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

		Play(); // Stage 1: a green and white kit (no shared colour), Latino
		// The saved AfricanSkin choice shows as the BlackSkin texture, so a skin choice's name and
		// its texture's name differ.
		foreach (var p in new[] { "Player1", "Player4" })
			AssertDress(p, "BlackSkin", "ChelseaShirt", "ChelseaShorts", "BlueBoots", "PSGCrest");
		AssertDress("Rival2", "BrownSkin", "BetisShirt", "BetisShorts", "DefaultBoots", "PalamosCrest");
		AssertDress("Goalkeeper", "GoalkeeperBrownSkin", "GoalkeeperShirt", "GoalkeeperShorts", "DefaultBoots");
	}

	[Fact]
	public void ARivalOfTheSameRaceAndAClashingKitTakesTheAltRaceAndAKitKeptOnRetry()
	{
		// Stage 2: a white kit and European players, as the default kit (blue and white) and skin.
		Play("Stage 2", 8);
		var kit = PlayerManager.alternateRivalEquipment;
		// Neither main colour may be blue or white, so the substitute clashes with neither the
		// player's default kit nor the level's white one.
		Assert.DoesNotContain(kit.mainColors, c => c == Color.blue || c == Color.white);
		AssertDress("Rival1", "WhiteLightSkin", kit.shirtTextureName, kit.shortsTextureName, "DefaultBoots");
		AssertDress("Player1", "WhiteSkin", "DefaultShirt", "RealMadridShorts", "DefaultBoots");

		TapField(-8, 0.75f); // a pass to nobody loses
		Wait(4.5f);
		// After the retry the rival must wear the same texture names as before it.
		Click(Buttons + "RetryButton");
		Wait(0.1f);
		Assert.True(GameManager.instance.isRetry);
		AssertDress("Rival1", "WhiteLightSkin", kit.shirtTextureName, kit.shortsTextureName, "DefaultBoots");
	}

	[Fact]
	public void APlayerOfTheLevelsAltRaceMeetsRivalsOfItsBaseRace()
	{
		Open("LockerRoom");
		Click("Canvas/Skins/EuropeanAltSkin");
		Play("Xevi_StageE01", 1); // EuropeanAlt rivals
		// With a EuropeanAlt player the rivals take the base race's WhiteSkin, while the player's
		// EuropeanAltSkin choice shows as WhiteLightSkin.
		Assert.Equal("LockerRoom/Skins/WhiteSkin", Dress("Rival1")[0]);
		Assert.Equal("LockerRoom/Skins/WhiteLightSkin", Dress("Player1")[0]);
		Assert.Empty(Debug.errors);
	}
}

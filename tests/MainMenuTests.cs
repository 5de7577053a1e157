/*
 * Drives the main menu: the list of unlocked levels and how a tap or drag on it loads one, the
 * quit key, the saved total score, the Play Games sign-in, the rival model's random kit, and the
 * loading and music managers that stay across scenes.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
	const string List = "Canvas/LevelMenu/Content";

	static string Scene => SceneManager.GetActiveScene().name;

	/// <summary>
	/// Reads each list item's LevelButton/Text in child order, giving the stage names the list
	/// shows.
	/// </summary>
	static string[] ListedStages()
	{
		var content = GameObject.Find(List).transform;
		return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).Find("LevelButton/Text").GetComponent<Text>().text).ToArray();
	}

	[Fact]
	public void TheLevelListHasAStageButtonPerUnlockedLevelAndEscapeQuits()
	{
		// Index 2 unlocked gives three buttons, for levels 0 to 2.
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 2);
		Open("MainScene");
		Assert.Equal(new[] { "Stage 1", "Stage 2", "Stage 3" }, ListedStages());
		Run("key Escape");
		Assert.True(Application.quitCalled);
		// Item #2's button loads levels[1], the second level.
		Click(List + "/LevelItem(Clone)#2/LevelButton");
		Assert.Equal(LevelInfoRepository.levels[1].sceneName, Scene);
	}

	[Fact]
	public void ADragOfAboutAThirdOfASecondOnALevelButtonOfTheListLoadsItsLevel()
	{
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 3);
		Open("MainScene");
		// A 0.2 s drag and an 80-pixel drag of 0.37 s load nothing; the same 20-pixel drag lasting
		// 0.37 s loads the level under (240, 320), levels[3].
		Run("drag 240 320 240 300 0.2");
		Run("drag 240 480 240 400 0.37");
		Assert.Equal("MainScene", Scene);
		Run("drag 240 320 240 300 0.37");
		Assert.Equal(LevelInfoRepository.levels[3].sceneName, Scene);
	}

	[Fact]
	public void WinningTheLastLevelUnlocksNothingMoreAndTheListHasEveryLevel()
	{
		// The last level is played as the last unlocked index, so winning it has no further level
		// to unlock.
		int last = LevelInfoRepository.levels.Length - 1;
		MatchTest.Play(LevelInfoRepository.levels[last].sceneName, last);
		MatchTest.PassTo("Player3");
		MatchTest.PassTo("Player4");
		MatchTest.Shoot();
		Wait(6);
		Assert.Equal(last, data.GetLastUnlockedLevelIndex());
		Open("MainScene");
		// Every level is listed, and nothing may be recorded in Debug.errors through the win and
		// the menu.
		Assert.Equal(LevelInfoRepository.levels.Length, ListedStages().Length);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void TheMenuShowsTheTotalScoreSignsInAndDressesTheRivalInARandomKit()
	{
		// The menu shows the saved total as plain digits, with no grouping.
		data.SaveTotalPlayerScore(123456);
		Open("MainScene");
		Assert.Equal("123456", TextOf("Canvas/HiScore/TotalScore"));
		Assert.True(PlayGameServices.isSignedIn());

		var shirts = ProductInfo.equipments.Select(e => "LockerRoom/Shirts/" + e.shirtTextureName).ToArray();
		// Twenty menu loads each read the rival's shirt and crest: the crest must be the first
		// product crest, each shirt a product kit's, and at least two shirts must differ.
		var worn = Enumerable.Range(0, 20).Select(_ =>
		{
			Open("MainScene");
			var kit = Get<SkinnedMeshRenderer>("Rival").materials;
			Assert.Equal("LockerRoom/Crests/" + ProductInfo.crests[0].textureName, kit[5].mainTexture?.name);
			return kit[1].mainTexture.name;
		}).ToList();
		Assert.All(worn, s => Assert.Contains(s, shirts));
		Assert.True(worn.Distinct().Count() > 1, "the kit is picked at random");
	}

	[Fact]
	public void LoadingAndMusicManagersStayAcrossMenusAndTheMusicStopsForALevel()
	{
		Open("MainScene");
		// Kept to check by reference that the same managers, not new copies, survive each scene
		// change.
		var loading = LoadingManager.instance;
		var music = MusicManager.instance;
		Click("Canvas/PlayButton");
		Assert.Equal("WorldMap", Scene);
		Assert.Same(loading, Object.FindObjectsOfType<LoadingManager>().Single());
		Assert.Same(music, Object.FindObjectsOfType<MusicManager>().Single());
		Assert.True(music.GetComponent<AudioSource>().isPlaying);

		Wait(0.6f); // the loading panel takes the taps until it goes
		Tap("WorldMapButtons/Level1");
		Wait(0.6f);
		Assert.Equal("TutorialStart", Scene);
		// A level scene keeps no music manager, while the same loading manager remains.
		Assert.Empty(Object.FindObjectsOfType<MusicManager>());
		Assert.Same(loading, Object.FindObjectsOfType<LoadingManager>().Single());
		// The tutorial waits for the loading panel: 0.6 s after the tap the panel is still up, and
		// by 1.1 s it is gone and the tutorial is open.
		Assert.True(Active("LoadingManager/LoadingPanel"), "the loading panel is up while the level starts");
		Assert.False(Active("InGameTutorial/Panel"));
		Wait(0.5f);
		Assert.False(Active("LoadingManager/LoadingPanel"));
		Assert.True(Active("InGameTutorial/Panel"), "the tutorial opens once the loading panel is gone");

		// Back from the level loads the map, where one music manager plays again.
		Click("GameController/Canvas/ButtonsPanel/BackButton");
		Assert.Equal("WorldMap", Scene);
		Assert.True(Object.FindObjectsOfType<MusicManager>().Single().GetComponent<AudioSource>().isPlaying);
	}
}

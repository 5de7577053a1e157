/*
 * Checks the world map: level buttons and their stars, scrolling with drags and held touches,
 * stoppers that block the next country until cups are earned or paid for, and navigation to other
 * scenes. OpenMap stores progress before loading the map: the last unlocked index, levels saved
 * with all three missions, and coins. ScrollUp drags the map to its limit, the first stopper,
 * before a test taps it. A broken stopper is kept in that level's saved data as isStopperBroken.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class WorldMapTests : GameTest
{
	const string Buttons = "WorldMapButtons/", Stopper = Buttons + "Level11"; // the first stopper: 15 cups
	/// <summary>
	/// Index 10 is the eleventh level, matching the Level11 stopper button.
	/// </summary>
	static readonly string stopperScene = LevelInfoRepository.levels[10].sceneName;

	static string Scene => SceneManager.GetActiveScene().name;

	static float CameraY => Camera.main.transform.position.y;

	/// <summary>
	/// Null when the renderer has no sprite, as for a level with no stars.
	/// </summary>
	static string Sprite(string path) => Get<SpriteRenderer>(path).sprite?.name;

	static void OpenMap(int lastUnlocked, int cupsLevels = 0, int coins = 0)
	{
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", lastUnlocked);
		// Each saved level with missions mask 0b111 gives three cups, so cupsLevels 1 gives 3 cups
		// and 5 gives 15.
		for (int i = 0; i < cupsLevels; i++) data.SaveLevelData(LevelInfoRepository.levels[i].sceneName, new LevelData { missionsMask = 0b111 });
		data.coins = coins;
		Open("WorldMap");
	}

	// Drags the map down, which scrolls it up, as far as it goes.
	static void ScrollUp()
	{
		Run("drag 240 700 240 100");
		// Three seconds let the scroll settle before the camera is read.
		Wait(3);
	}

	[Fact]
	public void ButtonsShowNumbersUnlockedLevelsAndStarsAndAnUnlockedLevelPlays()
	{
		data.SaveLevelData("Xevi_StageE01", new LevelData { highscore = 1000, missionsMask = 0b011 });
		OpenMap(2);
		Assert.Equal("2", TextOf(Buttons + "Level2/Number"));
		Assert.Equal("WorldMap/UnlockedLevel", Sprite(Buttons + "Level3"));
		Assert.Equal("WorldMap/LockedLevel", Sprite(Buttons + "Level4"));
		Assert.Equal("WorldMap/Stars2", Sprite(Buttons + "Level2/Stars"));
		Assert.Null(Sprite(Buttons + "Level1/Stars"));
		// A mask of 0b011 has two missions, so the total is 1000 + 2 × 25000 = 51000 and the
		// button shows Stars2.
		Assert.Equal(1000 + 2 * 25000, data.GetTotalPlayerScore());
		Assert.Empty(PlayGameServices.scores); // not signed in

		Tap(Buttons + "Level3");
		Wait(0.3f);
		Assert.Equal("WorldMap", Scene);
		Wait(0.3f);
		// The scene changes between 0.3 and 0.6 s after the tap.
		Assert.Equal("Stage 1", Scene);
	}

	[Fact]
	public void ATapBehindAnOpenPanelDoesNothing()
	{
		OpenMap(3);
		// With 3 as the last unlocked index, Level5 is locked and opens a panel; the next tap
		// lands behind it and is ignored.
		Tap(Buttons + "Level5");
		Tap(Buttons + "Level3");
		Wait(1);
		Assert.Equal("WorldMap", Scene);
		Assert.True(Active("Canvas/InsufficientLevelsAndCupsPanel"));
		Click("Canvas/InsufficientLevelsAndCupsPanel/AcceptButton");
		Wait(1);
		Tap(Buttons + "Level3");
		Wait(1);
		Assert.Equal("Stage 1", Scene);
	}

	[Fact]
	public void ADragScrollsTheMapBetweenItsBottomAndTheFirstStopper()
	{
		OpenMap(0);
		float bottom = CameraY;
		// A finger held still after a move stops the map.
		Input.QueueTouches(new Touch { position = new Vector2(240, 600), phase = TouchPhase.Began });
		Input.QueueTouches(new Touch { position = new Vector2(240, 500), phase = TouchPhase.Moved });
		for (int i = 0; i < 30; i++) Input.QueueTouches(new Touch { position = new Vector2(240, 500), phase = TouchPhase.Stationary });
		// Two frames apply the began and moved touches, so the camera has moved but the held
		// touches have not yet run out.
		Wait(2 / 60f);
		float held = CameraY;
		Wait(0.5f);
		Assert.True(held > bottom);
		// While the finger is held still the map stays put rather than carrying on.
		Assert.Equal(held, CameraY);
		ScrollUp();
		// The camera stops 20 units below the stopper, checked to three decimal places.
		Assert.Equal(GameObject.Find(Stopper).transform.position.y - 20, CameraY, 3);
		Run("drag 240 100 240 700");
		Wait(3);
		// The opposite drag brings the map back to exactly where it started.
		Assert.Equal(bottom, CameraY);
		Assert.Equal("WorldMap", Scene);
	}

	[Fact]
	public void AStopperBeforeTheLastUnlockedLevelAsksToCompleteAllLevels()
	{
		// The last unlocked index is below the stopper's, so tapping it asks to finish the levels
		// and offers no payment.
		OpenMap(5);
		ScrollUp();
		Tap(Stopper);
		Assert.Equal("You must complete all levels and earn 15 cups to go to the next country", TextOf("Canvas/InsufficientLevelsAndCupsPanel/Text"));
		Assert.False(Active("Canvas/LevelStopperPanel"));
		Assert.Equal("WorldMap", Scene);
	}

	[Fact]
	public void PayingForMissingCupsBreaksTheStopperForGood()
	{
		// One saved level gives 3 cups of the 15, so 12 are missing: 12 × 400 = 4800 coins, and
		// 5000 leaves 200.
		OpenMap(10, cupsLevels: 1, coins: 5000);
		ScrollUp();
		float limit = CameraY;
		Tap(Stopper);
		Assert.Equal("You need to win 15 cups to go next country, or pay a small fee to travel with your team", TextOf("Canvas/LevelStopperPanel/Text"));
		Assert.Equal("4800", TextOf("Canvas/LevelStopperPanel/PayCoinsButton/CoinsToSkip")); // 12 cups x 400
		Click("Canvas/LevelStopperPanel/PayCoinsButton");
		Wait(1);
		Assert.False(Active("Canvas/LevelStopperPanel"));
		Assert.False(Active(Stopper + "/Clouds"));
		Assert.Equal("200", TextOf("Canvas/CoinsAndStarsPanel/CoinsPanel/CoinsText"));
		ScrollUp();
		Assert.True(CameraY > limit, "the map scrolls on to the next stopper");

		// After an engine reset the coins and the broken stopper are still there, so both were
		// saved.
		Engine.Reset();
		Assert.Equal(200, data.coins);
		Open("WorldMap");
		Assert.False(Active(Stopper + "/Clouds"));
	}

	[Fact]
	public void TooFewCoinsShowTheCoinsPanelAndEnoughCupsBreakTheStopperFree()
	{
		// 4799 is one coin short of 4800: the coins panel shows, nothing is taken and the stopper
		// stays whole.
		OpenMap(10, cupsLevels: 1, coins: 4799);
		ScrollUp();
		Tap(Stopper);
		Click("Canvas/LevelStopperPanel/PayCoinsButton");
		Assert.True(Active("Canvas/NotEnoughCoinsPanel"));
		Assert.Equal(4799, data.coins);
		Assert.False(data.FindLevelDataByLevelName(stopperScene).isStopperBroken);

		// Five saved levels give 15 cups, so tapping breaks the stopper with no payment.
		OpenMap(10, cupsLevels: 5);
		ScrollUp();
		Tap(Stopper);
		Wait(1);
		Assert.False(Active("Canvas/LevelStopperPanel"));
		Assert.False(Active(Stopper + "/Clouds"));
		Assert.True(data.FindLevelDataByLevelName(stopperScene).isStopperBroken);
	}

	[Fact]
	public void BackLockerRoomStoreAndEscapeLoadTheirScenes()
	{
		// Each menu button loads its own scene; the map is reopened before each one.
		foreach (var (button, scene) in new[] { ("BackButton", "MainScene"), ("LockerRoomButton", "LockerRoom"), ("StoreButton", "Shop") })
		{
			Open("WorldMap");
			Click("Canvas/" + button);
			Assert.Equal(scene, Scene);
		}
		Open("WorldMap");
		Run("key Escape");
		Assert.Equal("MainScene", Scene);
	}
}

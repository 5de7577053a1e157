/*
 * Gives every test a fresh game: the constructor clears the engine and the game's static state and
 * points saved preferences at a new temporary file, and Dispose clears the engine again and
 * deletes that file. The helpers send the host text commands and read the scene back by object
 * path. Tests run one at a time, since this state is shared and static.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a new install: no objects, fresh saved progress, the stand-ins' records cleared.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// Copied once, before any test's constructor runs, so the constructor can undo a test's
	/// changes to any level's stopper stars.
	/// </summary>
	static readonly int[] stopperStars = LevelInfoRepository.levels.Select(l => l.stopperStars).ToArray();
	readonly string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.filePath = prefs;
		for (int i = 0; i < stopperStars.Length; i++) LevelInfoRepository.levels[i].stopperStars = stopperStars[i];
		PerkManager.selectedPerkId = PerkId.None;
		PlayerManager.alternateRivalEquipment = null;
		MapController.levelToCenterCamera = null;
		// Private statics, so they are reset through reflection to keep a value set in an earlier
		// test from carrying over.
		typeof(GameManager).GetField("retryRequested", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		typeof(TutorialVideoActivator).GetField("disableNextTime", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		Application.systemLanguage = SystemLanguage.English;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.openedUrls.Clear();
		Application.quitCalled = false;
		UnityEngine.Analytics.Analytics.recordedEvents.Clear();
		StoreStandIn.Reset();
		Prime31.PlayGameServices.Reset();
		Prime31.Chartboost.Reset();
	}

	public void Dispose()
	{
		Engine.Reset();
		File.Delete(prefs);
	}

	protected static GeneralDataRepository data => GeneralDataRepository.instance;

	// Starts a scene as the host does.
	protected static void Open(string scene) => Host.Start(scene);

	/// <summary>
	/// Each command's output is joined in order, so a test can compare everything the commands
	/// printed in one string.
	/// </summary>
	protected static string Run(params string[] commands) => string.Concat(commands.Select(Host.Run));

	/// <summary>
	/// Invariant culture keeps the decimal point a dot, so 0.5 is sent as "wait 0.5" and not "wait
	/// 0,5" under a comma locale.
	/// </summary>
	protected static void Wait(float seconds) => Host.Run("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture));

	/// <summary>
	/// A click must print nothing; any text the host returns fails the test.
	/// </summary>
	protected static void Click(string path) => Assert.Equal("", Host.Run("click " + path));

	// A tap on the screen point of a scene object, as a user reads it from `show`.
	protected static void Tap(string objectPath)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(GameObject.Find(objectPath).transform.position);
		Host.Run(FormattableString.Invariant($"tap {p.x} {p.y}"));
	}

	protected static T Get<T>(string path) where T : Component => GameObject.Find(path).GetComponent<T>();

	protected static string TextOf(string path) => Get<UnityEngine.UI.Text>(path).text;

	protected static bool Active(string path) => GameObject.Find(path) != null;

	protected static GameObject Controller => GameObject.FindWithTag("GameController");
}

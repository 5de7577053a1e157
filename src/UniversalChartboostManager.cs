/*
 * Wraps the Chartboost plugin in one object that survives scene loads. Awake initializes it with
 * platform ids, caches an interstitial for each configured location, and caches a rewarded video
 * at the "None" location. ShowInterstitial throttles each location by the time it was last shown,
 * kept in locationCalls. Plugin events clear isShowingAd, re-cache ads and credit rewarded coins
 * to GeneralDataRepository. When no rewarded video is ready, one is requested and a "no video"
 * panel is shown on the tagged canvas.
 */
using System;
using System.Collections.Generic;
using Prime31;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class UniversalChartboostManager : MonoBehaviour
{

	//Inspector Variables
	public string androidAppId;
	public string androidAppSignature;
	public string iosAppId;
	public string iosAppSignature;
	/// <summary>
	/// Each entry's location string must be unique. Init adds it as a key to locationCalls, and
	/// ShowInterstitial selects it with Single.
	/// </summary>
	public CBLocationConfig[] locations;
	public GameObject noRewardedVideoAvailablePanelPrefab;

	//Private Variables
	private bool wasGamePaused;
	private string noRewardedVideoAvailablePanelName = "NoRewardedVideoAvailablePanel";

	/// <summary>
	/// Time.time of the last interstitial shown per location; 0 means not yet shown.
	/// </summary>
	public Dictionary<string, float> locationCalls = new Dictionary<string, float>();

	//Properties
	public static UniversalChartboostManager instance {
		get;
		private set;
	}

	public bool isShowingAd {
		get;
		set;
	}
		

	public void Awake()
	{
		// Copies made by later scene loads destroy themselves, so Init runs only once.
		if (instance != null)
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
			Init();
		}
	}

	public void OnEnable()
	{
		// Each handler is removed in OnDisable, so a disabled instance never receives plugin
		// events.
		Chartboost.didFinishInterstitialEvent += InterstitialFinished;
		Chartboost.didFinishRewardedVideoEvent += RewardedVideoFinished;
		Chartboost.didCompleteRewardedVideoEvent += RewardedVideoCompleted;
	}

	public void OnDisable()
	{
		Chartboost.didFinishInterstitialEvent -= InterstitialFinished;
		Chartboost.didFinishRewardedVideoEvent -= RewardedVideoFinished;
		Chartboost.didCompleteRewardedVideoEvent -= RewardedVideoCompleted;
	}

	void InterstitialFinished(string location, string parameter) {
		// Only a dismissed interstitial is re-cached here; isShowingAd is cleared whatever the
		// outcome.
		if (parameter == "dismiss") {
			Chartboost.cacheInterstitial (location);
		}

		isShowingAd = false;
	}

	void RewardedVideoFinished(string location, string parameter) {
		if (!Chartboost.hasCachedRewardedVideo ("None")) {
			Chartboost.cacheRewardedVideo ("None");
		}
	}

	void RewardedVideoCompleted(int coins) {
		// Credits the plugin-reported coins, refreshes the counter, then re-caches so the next
		// request can play at once.
		GeneralDataRepository.instance.coins += coins;
		CoinsAndStarsPanel.instance.UpdatePanel ();
		if (!Chartboost.hasCachedRewardedVideo ("None")) {
			Chartboost.cacheRewardedVideo ("None");
		}

		Analytics.CustomEvent("rewardedVideoCompleted", new Dictionary<string, object>
			{
				{ "sceneName", SceneManager.GetActiveScene().name },
			});
	}

	void	ShowNoRewardedVideoAvailablePanel() {
		Transform canvas = GameObject.FindWithTag ("Canvas").transform;
		Transform noVideoAvailablePanel = canvas.Find (noRewardedVideoAvailablePanelName);
		// The panel is created once per canvas and found again by its fixed name afterwards.
		if (noVideoAvailablePanel == null) {
			noVideoAvailablePanel = Instantiate (noRewardedVideoAvailablePanelPrefab).transform;
			noVideoAvailablePanel.GetComponent<RectTransform>().SetParent(canvas, false);
			noVideoAvailablePanel.name = noRewardedVideoAvailablePanelName;
		}
		noVideoAvailablePanel.gameObject.SetActive (true);
	}

	void Init()
	{
		Chartboost.init(androidAppId, androidAppSignature, iosAppId, iosAppSignature, true);
		foreach (var loc in locations)
		{
			// Dictionary.Add throws if two configs share a location.
			locationCalls.Add(loc.location, 0);
			CacheInterstitial(loc.location);
		}

		Chartboost.cacheRewardedVideo ("None");
	}

	public void ShowInterstitial(string location)
	{
		// Single throws unless exactly one config has this location.
		var locationSpecs = locations.Single(l => l.location == location);
		// With secondsBetweenCalls 60: shown at 100, a call at 150 is skipped because 50 is not
		// above 60. A first call at Time.time 30 passes only when showOnFirstCall is set.
		if ((Time.time - locationCalls[location] > locationSpecs.secondsBetweenCalls) || (locationCalls[location] == 0 && locationSpecs.showOnFirstCall))
		{
			if (Chartboost.hasCachedInterstitial(location))
			{
				Chartboost.showInterstitial(location);
				locationCalls[location] = Time.time;
				isShowingAd = true;
			}
			else
			{
				// Nothing is shown and the timestamp is kept, so a later call can show the ad once
				// it is cached.
				CacheInterstitial(location);
			}
		}
	}

	public void CacheInterstitial(string location)
	{
		Chartboost.cacheInterstitial(location);
	}

	public void ShowRewardedVideo() {
		Analytics.CustomEvent ("showRewardedVideoSelected", new Dictionary<string, object> {
			{ "sceneName", SceneManager.GetActiveScene ().name },
		});
		// With no cached video, the user sees the "no video" panel while a new one is requested.
		if (Chartboost.hasCachedRewardedVideo ("None")) {
			Chartboost.showRewardedVideo ("None");
		} else {
			Chartboost.cacheRewardedVideo ("None");
			ShowNoRewardedVideoAvailablePanel ();
		}
	}

	[Serializable]
	public class CBLocationConfig
	{
		public string location;
		public bool showOnFirstCall;
		public float secondsBetweenCalls;
	}
}

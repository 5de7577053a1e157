// Stand-in for the ad service (Chartboost through the plugin). Written from its caller in src/
// (UniversalChartboostManager): an ad can be shown only where one was cached, and showing it uses the
// cache up and raises the events at once, as if the player watched it to the end and closed it.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class Chartboost
	{
		const int defaultRewardedVideoCoins = 100;

		static HashSet<string> cachedInterstitials = new HashSet<string>();
		static HashSet<string> cachedRewardedVideos = new HashSet<string>();

		// Settings: the reward that a completed rewarded video reports (REWARDED_VIDEO_COINS at start), and
		// whether the service has no ad to give (ADS_NO_FILL=1 at start): then nothing is ever cached.
		public static int rewardedVideoCoins = int.TryParse(Environment.GetEnvironmentVariable("REWARDED_VIDEO_COINS"), out var coins) ? coins : defaultRewardedVideoCoins;
		public static bool noFill = Environment.GetEnvironmentVariable("ADS_NO_FILL") == "1";
		// Every interstitial shown, by location, in order.
		public static List<string> shownInterstitials = new List<string>();

		public static event Action<string, string> didFinishInterstitialEvent;
		public static event Action<string, string> didFinishRewardedVideoEvent;
		public static event Action<int> didCompleteRewardedVideoEvent;

		public static void init(string androidAppId, string androidAppSignature, string iosAppId, string iosAppSignature, bool shouldRequestInterstitialsInFirstSession)
		{
			Console.WriteLine("Ads started for app " + androidAppId);
		}

		public static void cacheInterstitial(string location)
		{
			if (!noFill) cachedInterstitials.Add(location);
		}

		public static bool hasCachedInterstitial(string location) => cachedInterstitials.Contains(location);

		public static void showInterstitial(string location)
		{
			if (!cachedInterstitials.Remove(location)) return;
			shownInterstitials.Add(location);
			Console.WriteLine("Interstitial shown at " + location);
			didFinishInterstitialEvent?.Invoke(location, "dismiss");
		}

		public static void cacheRewardedVideo(string location)
		{
			if (!noFill) cachedRewardedVideos.Add(location);
		}

		public static bool hasCachedRewardedVideo(string location) => cachedRewardedVideos.Contains(location);

		public static void showRewardedVideo(string location)
		{
			if (!cachedRewardedVideos.Remove(location)) return;
			Console.WriteLine("Rewarded video shown at " + location);
			didCompleteRewardedVideoEvent?.Invoke(rewardedVideoCoins);
			didFinishRewardedVideoEvent?.Invoke(location, "dismiss");
		}

		// Forgets what was cached and shown and restores the reward and the fill (tests call it between tests).
		public static void Reset()
		{
			noFill = false;
			cachedInterstitials.Clear();
			cachedRewardedVideos.Clear();
			shownInterstitials.Clear();
			rewardedVideoCoins = defaultRewardedVideoCoins;
		}
	}
}

// Stand-in for the sign-in, leaderboard and achievements service (Google Play Games through the
// plugin). Written from its callers in src/ (SocialManager, MapController, AchievementBase): signing in
// always succeeds here; scores and achievements are kept in memory so the host and tests can read them.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class PlayGameServices
	{
		static bool signedIn;

		// Best score per leaderboard id.
		public static Dictionary<string, long> scores = new Dictionary<string, long>();
		public static List<string> unlockedAchievements = new List<string>();

		public static void authenticate()
		{
			signedIn = true;
			GPGManager.OnAuthenticationSucceeded("signed in");
		}

		public static bool isSignedIn() => signedIn;

		// Nothing is reported while not signed in.
		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			if (!signedIn) return;
			if (!scores.TryGetValue(leaderboardId, out var best) || score > best) scores[leaderboardId] = score;
		}

		public static void showLeaderboard(string leaderboardId)
		{
			if (!signedIn) return;
			Console.WriteLine("Leaderboard " + leaderboardId + ": "
				+ (scores.TryGetValue(leaderboardId, out var best) ? best.ToString() : "no score"));
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			if (signedIn && !unlockedAchievements.Contains(achievementId)) unlockedAchievements.Add(achievementId);
		}

		// Signs out and forgets scores and achievements (tests call it between tests).
		public static void Reset()
		{
			signedIn = false;
			scores.Clear();
			unlockedAchievements.Clear();
		}
	}
}

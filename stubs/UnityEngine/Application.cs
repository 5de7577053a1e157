// Stand-in for the Unity engine's Application: system language (a setting, by default from LANG), the
// network (a setting, by default from OFFLINE), the loaded scene's name, OpenURL and Quit recorded for the host and tests. Written from the scripts' calls.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum SystemLanguage { Catalan, ChineseSimplified, English, French, German, Italian, Japanese, Korean, Russian, Spanish }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static SystemLanguage systemLanguage = FromLang(Environment.GetEnvironmentVariable("LANG") ?? "");
		// Setting: OFFLINE=1 makes the device offline.
		public static NetworkReachability internetReachability = Environment.GetEnvironmentVariable("OFFLINE") == "1"
			? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static List<string> openedUrls = new List<string>();
		public static bool quitCalled;

		public static string loadedLevelName => SceneManager.GetActiveScene().name;
		public static void OpenURL(string url) => openedUrls.Add(url);
		public static void Quit() => quitCalled = true;

		static SystemLanguage FromLang(string lang) => (lang.Length < 2 ? "" : lang.Substring(0, 2).ToLowerInvariant()) switch
		{
			"fr" => SystemLanguage.French, "es" => SystemLanguage.Spanish, "ca" => SystemLanguage.Catalan,
			"de" => SystemLanguage.German, "it" => SystemLanguage.Italian, "ru" => SystemLanguage.Russian,
			"ko" => SystemLanguage.Korean, "ja" => SystemLanguage.Japanese, "zh" => SystemLanguage.ChineseSimplified,
			_ => SystemLanguage.English
		};
	}
}

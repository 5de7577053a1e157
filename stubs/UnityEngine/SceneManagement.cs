// Stand-in for the Unity engine's scene manager: the host registers a builder per scene; loading a scene
// unloads all but DontDestroyOnLoad objects and runs its builder. Written from the scripts' calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string active = "";

		public static void RegisterScene(string name, Action build) => builders[name] = build;

		// During a frame the load happens at the end of the frame, otherwise at once.
		public static void LoadScene(string sceneName)
		{
			if (Engine.inFrame) Engine.pendingLoad = sceneName; else Engine.Load(sceneName);
		}

		public static Scene GetActiveScene() => new Scene { name = active };

		// Raised once a loaded scene's objects are awake, before their Start.
		public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

		internal static void OnSceneLoaded() => sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
	}
}

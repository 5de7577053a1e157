// Registers every scene builder and the prefabs the scripts load, and plays the panels' closing clips.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
	static bool registered;

	// Once: the engine keeps builders and prefabs across Engine.Reset.
	public static void RegisterAll()
	{
		if (registered) return;
		registered = true;
		foreach (var level in LevelInfoRepository.levels)
			SceneManager.RegisterScene(level.sceneName, LevelScene.Make);
		MenuScenes.Register();
		foreach (var path in new[] { "Perks/Fireball/FirePlayerParticle", "Perks/Fireball/PlayerAshesParticle",
			"Perks/Freeze/IceParticle", "Particles/ParticleStopperCompleted" })
			Resources.Register(path, Build.Prefab(path.Substring(path.LastIndexOf('/') + 1), typeof(ParticleSystem)));
		// What the closing clips do at their end: the panel's UiActivator.Deactivate, else it is hidden.
		Animator.triggerFired += (animator, trigger) =>
		{
			if (!trigger.EndsWith("Out")) return;
			var ui = animator.GetComponent<UiActivator>();
			if (ui != null) ui.Invoke("Deactivate", 0.5f);
			else animator.gameObject.SetActive(false);
		};
	}
}

// Stand-in for the Unity engine's Resources: prefabs and assets that the host registers under their paths;
// art that nobody registered is a blank placeholder named after its path. Written from the scripts' calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static Dictionary<(string, Type), Object> blanks = new Dictionary<(string, Type), Object>();

		public static void Register(string path, Object asset) => assets[path] = asset;

		public static T Load<T>(string path) where T : Object
		{
			if (assets.TryGetValue(path, out var a))
				return a as T ?? (a is GameObject g && typeof(Component).IsAssignableFrom(typeof(T)) ? (T)(object)g.GetComponent(typeof(T)) : null);
			var t = typeof(T);
			if (!(typeof(Texture).IsAssignableFrom(t) || t == typeof(Sprite) || t == typeof(AudioClip))) return null;
			if (!blanks.TryGetValue((path, t), out var b))
			{
				b = blanks[(path, t)] = (Object)Activator.CreateInstance(t == typeof(Texture) ? typeof(Texture2D) : t, true);
				b.name = path;
			}
			return (T)b;
		}
	}
}

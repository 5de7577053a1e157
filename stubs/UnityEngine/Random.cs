// Stand-in for the Unity engine's Random: Range over ints, the max excluded. Written from the scripts' calls.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
	}
}

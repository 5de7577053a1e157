// Stand-in for the Unity engine's Debug log: messages go to the console, errors to stderr and to `errors`.
// Written from the scripts' calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static List<string> errors = new List<string>();

		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message)
		{
			errors.Add(message?.ToString());
			Console.Error.WriteLine("Error: " + message);
		}
	}
}

// Stand-in for the Unity engine's Input, written from the scripts' calls: the host queues frames of touches and
// key presses; the frame loop takes the next frame at the start of each step (none queued: no touches).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly Queue<Touch[]> frames = new Queue<Touch[]>();
		static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		// The last touch's position.
		public static Vector3 mousePosition { get; private set; }
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		// Each call is one later frame of touches.
		public static void QueueTouches(params Touch[] frame) => frames.Enqueue(frame);
		// Down in the next frame.
		public static void QueueKeyDown(KeyCode key) => queuedKeys.Add(key);

		public static void NextFrame()
		{
			touches = frames.Count > 0 ? frames.Dequeue() : new Touch[0];
			if (touches.Length > 0) mousePosition = touches[touches.Length - 1].position;
			keys.Clear();
			keys.UnionWith(queuedKeys);
			queuedKeys.Clear();
		}

		internal static void Reset()
		{
			frames.Clear();
			queuedKeys.Clear();
			NextFrame();
			mousePosition = default;
		}
	}
}

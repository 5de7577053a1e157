// Stand-in for the Unity engine's coroutine types: what a coroutine may yield. Written from the scripts' calls.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done, stopped;

		internal void Stop()
		{
			stopped = true;
			Engine.running.Remove(this);
		}
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class WaitForSecondsRealtime : YieldInstruction
	{
		internal float seconds;
		public WaitForSecondsRealtime(float time) => seconds = time;
	}
}

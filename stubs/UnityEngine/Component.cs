// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: the owner object, enabled with
// OnEnable/OnDisable, coroutines and Invoke timers. Written from the calls the game's scripts make.
using System.Collections;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		internal override bool Dead => destroyed || go is null || go.destroyed;

		/// <summary>
		/// A tag that is not defined simply compares unequal in this stub, whereas Unity logs an
		/// error for an undefined tag.
		/// </summary>
		public bool CompareTag(string t) => go.tag == t;
		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
	}

	public class Behaviour : Component
	{
		internal bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour b && b.awoken && go.activeInHierarchy) Engine.Send(b, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled => on && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine, null);

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = Engine.Method(GetType(), methodName);
			if (m is null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started"); return null; }
			return Engine.Run(this, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }), methodName);
		}

		public void StopCoroutine(string methodName) => Stop(c => c.name == methodName);
		public void StopAllCoroutines() => Stop(c => true);

		void Stop(System.Func<Coroutine, bool> which)
		{
			foreach (var c in Engine.running.Where(c => c.owner == this && which(c)).ToArray()) c.Stop();
		}

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.timers.Add(new Engine.Timer { owner = this, name = methodName, at = Time.time + time, rate = repeatRate });
	}
}


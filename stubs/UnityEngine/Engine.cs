// Stand-in for the Unity engine's player loop, driven by the host: Engine.Step runs one frame. Messages are
// sent by name through reflection as the engine sends them; coroutines, Invoke timers, pending destroys and
// scene loads are run here. Written from the calls the game's scripts and the host make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer { public MonoBehaviour owner; public string name; public float at, rate; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> running = new List<Coroutine>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<(Object obj, float at)> delayed = new List<(Object, float)>();
		internal static int building;
		internal static bool inFrame;
		internal static string pendingLoad;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Step(float deltaTime)
		{
			inFrame = true;
			try
			{
				Time.Advance(deltaTime);
				Input.NextFrame();
				for (bool again = true; again;)
				{
					again = false;
					foreach (var b in behaviours.ToArray())
						if (!b.started && b.awoken && !b.destroyed && b.isActiveAndEnabled) { b.started = again = true; Send(b, "Start"); }
				}
				// Physics steps once per frame with the frame's delta in this stub, whereas Unity
				// steps it on a fixed timestep, as many times as the elapsed time needs, alongside
				// FixedUpdate.
				Physics.Simulate(Time.deltaTime);
				Each("Update");
				foreach (var c in running.ToArray())
					if (!c.stopped && c.frame != Time.frameCount && (c.wait is WaitForSeconds ? Time.time >= c.until
						: c.wait is WaitForSecondsRealtime ? Time.unscaledTime >= c.until : c.wait is not Coroutine)) Advance(c);
				foreach (var t in timers.ToArray())
					if (t.at <= Time.time && timers.Contains(t))
					{
						if (t.rate > 0) t.at += t.rate; else timers.Remove(t);
						Send(t.owner, t.name);
					}
				Each("LateUpdate");
				// OnAnimatorIK goes to every live script that has an enabled Animator, always as
				// layer 0, whereas Unity sends it only for layers whose IK pass is turned on.
				foreach (var b in behaviours.ToArray())
					if (Method(b.GetType(), "OnAnimatorIK") is not null && Live(b) && b.GetComponent<Animator>() is Animator a && a.isActiveAndEnabled)
						Send(b, "OnAnimatorIK", 0);
				foreach (var d in delayed.Where(d => d.at <= Time.time).ToArray()) { delayed.Remove(d); doomed.Add(d.obj); }
				while (doomed.Count > 0)
				{
					var o = doomed[0];
					doomed.RemoveAt(0);
					Kill(o);
				}
			}
			finally { inFrame = false; }
			if (pendingLoad is string s) { pendingLoad = null; Load(s); }
		}

		static bool Live(MonoBehaviour b) => b.started && !b.destroyed && b.isActiveAndEnabled;

		static void Each(string message)
		{
			foreach (var b in behaviours.ToArray()) if (Live(b)) Send(b, message);
		}

		public static void Reset()
		{
			foreach (var g in objects.ToArray()) if (g.transform.p is null && !g.prefab) Kill(g);
			running.Clear(); timers.Clear(); doomed.Clear(); delayed.Clear();
			pendingLoad = null;
			SceneManager.active = "";
			Time.Reset();
			Input.Reset();
			Debug.errors.Clear();
		}

		public static GameObject MakePrefab(GameObject go)
		{
			go.transform.parent = null;
			Change(go, () => go.prefab = true);
			return go;
		}

		// Runs a scene builder: Awake and OnEnable of what it creates wait until it returns.
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0) Wake(objects.ToList());
		}

		internal static void Wake(List<GameObject> list)
		{
			foreach (var g in list)
				if (g.activeInHierarchy) foreach (var b in g.comps.OfType<MonoBehaviour>().ToArray()) if (!b.awoken) Enable(b);
		}

		internal static void Load(string name)
		{
			if (!SceneManager.builders.TryGetValue(name, out var build)) { Debug.LogError("Scene '" + name + "' is not registered"); return; }
			foreach (var g in objects.ToArray()) if (g.transform.p is null && !g.keep && !g.prefab) Kill(g);
			SceneManager.active = name;
			Build(build);
			SceneManager.OnSceneLoaded();
		}

		internal static void Enable(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				if (building > 0) return;
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b.isActiveAndEnabled && !b.destroyed) Send(b, "OnEnable");
		}

		internal static void Disable(MonoBehaviour b)
		{
			if (b.awoken && b.on) Send(b, "OnDisable");
			b.StopAllCoroutines();
		}

		// Applies a change to root's hierarchy, then sends OnEnable/OnDisable where activeInHierarchy changed.
		internal static void Change(GameObject root, Action change)
		{
			var tree = root.Tree();
			var was = tree.Select(g => g.activeInHierarchy).ToArray();
			change();
			for (int i = 0; i < tree.Count; i++)
				if (tree[i].activeInHierarchy != was[i])
					foreach (var b in tree[i].comps.OfType<MonoBehaviour>().ToArray())
						if (was[i]) Disable(b); else Enable(b);
		}

		internal static void Kill(Object o)
		{
			if (o is null || o.destroyed) return;
			if (o is GameObject g)
			{
				Change(g, () => g.dying = true);
				var tree = g.Tree();
				foreach (var x in tree)
					foreach (var b in x.comps.OfType<MonoBehaviour>().ToArray()) if (b.awoken) Send(b, "OnDestroy");
				g.transform.p?.kids.Remove(g.transform);
				foreach (var x in tree)
				{
					x.destroyed = true;
					objects.Remove(x);
					foreach (var c in x.comps) Drop(c);
				}
			}
			else if (o is Component c && c is not Transform)
			{
				if (c is MonoBehaviour b)
				{
					if (b.go.activeInHierarchy) Disable(b);
					if (b.awoken) Send(b, "OnDestroy");
				}
				c.go.comps.Remove(c);
				Drop(c);
			}
			else o.destroyed = true;
		}

		static void Drop(Component c)
		{
			c.destroyed = true;
			if (c is not MonoBehaviour b) return;
			behaviours.Remove(b);
			timers.RemoveAll(t => ReferenceEquals(t.owner, b));
			foreach (var r in running.Where(r => ReferenceEquals(r.owner, b)).ToArray()) r.Stop();
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m is null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		// Sends a message by name; a method returning IEnumerator runs as a coroutine. Exceptions are logged, as the engine does.
		internal static bool Send(MonoBehaviour b, string name, object arg = null)
		{
			var m = Method(b.GetType(), name);
			if (m is null) return false;
			try
			{
				var ps = m.GetParameters();
				var r = m.Invoke(b, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
				if (r is IEnumerator e) b.StartCoroutine(e);
			}
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
			return true;
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			running.Add(c);
			Advance(c);
			return c;
		}

		// Runs a coroutine to its next yield and records what it waits for.
		static void Advance(Coroutine c)
		{
			while (true)
			{
				object y;
				try
				{
					if (!c.routine.MoveNext()) break;
					y = c.routine.Current;
				}
				catch (Exception e) { Debug.LogError(e); break; }
				if (c.stopped) return;
				if (y is IEnumerator e2) y = Run(c.owner, e2, null);
				if (y is Coroutine w && w.done) continue;
				c.wait = y;
				c.frame = Time.frameCount;
				c.until = y is WaitForSeconds s ? Time.time + s.seconds : y is WaitForSecondsRealtime r ? Time.unscaledTime + r.seconds : 0f;
				return;
			}
			c.done = true;
			c.Stop();
			foreach (var p in running.Where(p => p.wait == c).ToArray()) Advance(p);
		}
	}
}

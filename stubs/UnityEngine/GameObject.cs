// Stand-in for the Unity engine's GameObject: name, tag, layer, active state with its OnEnable/OnDisable
// cascades, components, SendMessage and the Find functions. Written from the calls the game's scripts make.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal bool active = true, keep, prefab, dying;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			Attach(transform);
			Engine.objects.Add(this);
			foreach (var t in components)
				if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy =>
			active && !dying && !destroyed && (transform.p is null ? !prefab : transform.p.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active != value) Engine.Change(this, () => active = value);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			comps.Add(c);
			if (c is MonoBehaviour b) Engine.behaviours.Add(b);
		}

		internal List<GameObject> Tree(List<GameObject> l = null)
		{
			(l ??= new List<GameObject>()).Add(this);
			foreach (var k in transform.kids.ToArray()) k.gameObject.Tree(l);
			return l;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) Engine.Enable(b);
			return c;
		}

		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
			Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.comps.OfType<T>()).ToArray();

		public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

		public T GetComponentInParent<T>()
		{
			for (var t = transform; t is not null; t = t.p)
				if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T c) return c;
			return default;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool got = false;
			// The message goes out even when this object is inactive in this stub, whereas Unity
			// sends no messages to inactive objects.
			foreach (var b in comps.OfType<MonoBehaviour>().ToArray()) got |= Engine.Send(b, methodName, value);
			if (!got && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		static IEnumerable<GameObject> Live => Engine.objects.Where(g => g.activeInHierarchy);

		// A path "A/B/C" names an object C whose parent is B whose parent is A; a leading '/' asks A to be a root.
		public static GameObject Find(string name)
		{
			var parts = name.Split('/');
			return Live.FirstOrDefault(g =>
			{
				var t = g.transform;
				for (int i = parts.Length - 1; i >= 0; i--, t = t.p)
				{
					if (parts[i] == "" && i == 0) return t is null;
					if (t is null || t.gameObject.name != parts[i]) return false;
				}
				return true;
			});
		}

		/// <summary>
		/// A tag that is not defined gives null here, and an empty array from
		/// FindGameObjectsWithTag, whereas Unity throws for an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Live.FirstOrDefault(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Live.Where(g => g.tag == tag).ToArray();
	}
}

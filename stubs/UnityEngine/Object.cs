// Stand-in for the Unity engine's base object (UnityEngine.Object): names, destroyed objects
// equal to null, Destroy, Instantiate as a deep copy, FindObjectsOfType, DontDestroyOnLoad.
// Written from the calls the game's scripts make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal int id = ++nextId;
		internal bool destroyed;
		string _name = "";

		public string name
		{
			get => this is Component c ? c.gameObject.name : _name;
			set { if (this is Component c) c.gameObject.name = value; else _name = value; }
		}

		internal virtual bool Dead => destroyed;
		public override string ToString() => name + " (" + GetType().Name + ")";
		public override bool Equals(object o) => ReferenceEquals(this, o) || o is null && Dead;
		public override int GetHashCode() => id;

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.Dead, bn = b is null || b.Dead;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj is null) return;
			if (t > 0) Engine.delayed.Add((obj, Time.time + t)); else Engine.doomed.Add(obj);
		}

		public static void DestroyImmediate(Object obj) => Engine.Kill(obj);

		public static void DontDestroyOnLoad(Object obj)
		{
			var g = obj as GameObject ?? (obj as Component)?.gameObject;
			// Unity ignores DontDestroyOnLoad on an object that is not a root, with a warning;
			// this stub marks that object's root instead.
			if (g is not null) g.transform.root.gameObject.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<T>()).ToArray();

		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, false, default, default);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, true, position, rotation);

		static Object Clone(Object original, bool pose, Vector3 position, Quaternion rotation)
		{
			var src = original as GameObject ?? (original as Component)?.gameObject;
			if (src is null)
			{
				// A shallow copy: reference fields stay shared with the original, whereas Unity
				// copies the asset's serialized data.
				var o = (Object)original.MemberwiseClone();
				o.id = ++nextId;
				o._name += "(Clone)";
				return o;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			Engine.building++;
			GameObject copy;
			try
			{
				copy = Copy(src, map);
				foreach (var kv in map.ToArray())
					if (kv.Key is Component c && c is not Transform) CopyFields(c, kv.Value, map);
				copy.name = src.name + "(Clone)";
				Transform t = copy.transform, st = src.transform;
				t.localPosition = st.position; t.localRotation = st.rotation;
				if (pose) { t.position = position; t.rotation = rotation; }
			}
			finally { Engine.building--; }
			if (Engine.building == 0) Engine.Wake(copy.Tree());
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject Copy(GameObject src, Dictionary<object, object> map)
		{
			var g = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes)
				{ tag = src.tag, layer = src.layer, active = src.active };
			Transform t = g.transform, st = src.transform;
			map[src] = g;
			map[st] = t;
			t.lp = st.lp; t.lr = st.lr; t.ls = st.ls;
			if (st is RectTransform sr) ((RectTransform)t).sizeDelta = sr.sizeDelta;
			foreach (var c in src.comps)
				if (c is not Transform)
				{
					var n = (Component)Activator.CreateInstance(c.GetType(), true);
					g.Attach(n);
					map[c] = n;
				}
			foreach (var k in st.kids)
			{
				var ct = Copy(k.gameObject, map).transform;
				ct.p = t;
				t.kids.Add(ct);
			}
			return g;
		}

		// Unity copies serialized fields: public or [SerializeField] ones of the scripts, all of the engine's own parts.
		static void CopyFields(object s, object d, Dictionary<object, object> map)
		{
			for (var t = s.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && !typeof(Delegate).IsAssignableFrom(f.FieldType)
						&& (f.IsPublic || f.IsDefined(typeof(SerializeField)) || t.Assembly == typeof(Object).Assembly))
					{
						var v = CopyValue(f.GetValue(s), map, out bool ok);
						if (ok) f.SetValue(d, v);
					}
			if (s is Behaviour b) ((Behaviour)d).on = b.on;
		}

		static object CopyValue(object v, Dictionary<object, object> map, out bool ok)
		{
			ok = true;
			var t = v?.GetType();
			if (v is null || v is string || t.IsValueType) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a)
			{
				var r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), map, out _), i);
				return r;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var r = (IList)Activator.CreateInstance(t);
				foreach (var e in (IList)v) r.Add(CopyValue(e, map, out _));
				return r;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && v is not Delegate)
			{
				var r = Activator.CreateInstance(t, true);
				CopyFields(v, r, map);
				return r;
			}
			ok = false;
			return v;
		}
	}
}

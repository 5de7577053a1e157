// Stand-in for the Unity engine's Transform and RectTransform: the hierarchy with local and world
// position, rotation and scale. Written from the calls the game's scripts make.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum Space { Self }

	public class Transform : Component, IEnumerable
	{
		internal Vector3 lp = Vector3.zero, ls = Vector3.one;
		internal Quaternion lr = Quaternion.identity;
		internal Transform p;
		internal List<Transform> kids = new List<Transform>();

		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value; }
		public Vector3 localScale { get => ls; set => ls = value; }

		public Vector3 position
		{
			get => p is null ? lp : p.TransformPoint(lp);
			set => lp = p is null ? value : p.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => p is null ? lr : p.rotation * lr;
			set => lr = p is null ? value : Quaternion.Inverse(p.rotation) * value;
		}

		public Vector3 lossyScale => p is null ? ls : Mul(p.lossyScale, ls);
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Transform parent { get => p; set => SetParent(value, true); }

		public Transform root
		{
			get { var r = this; while (r.p is not null) r = r.p; return r; }
		}

		public int childCount => kids.Count;
		public Transform GetChild(int index) => kids[index];
		public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();

		public void SetParent(Transform parent, bool worldPositionStays = true)
		{
			Vector3 pos = position, sc = lossyScale;
			Quaternion rot = rotation;
			Engine.Change(gameObject, () =>
			{
				p?.kids.Remove(this);
				p = parent;
				parent?.kids.Add(this);
				if (!worldPositionStays) return;
				position = pos;
				rotation = rot;
				var ps = p is null ? Vector3.one : p.lossyScale;
				ls = new Vector3(Div(sc.x, ps.x), Div(sc.y, ps.y), Div(sc.z, ps.z));
			});
		}

		// Finds a child by name or by path "A/B", inactive children too.
		public Transform Find(string path) => Find(path.Split('/'), 0);

		// Every child of a matching name is tried, so a path through a same-named sibling still resolves.
		Transform Find(string[] parts, int i)
		{
			foreach (var k in kids)
				if (k.gameObject.name == parts[i])
				{
					var r = i == parts.Length - 1 ? k : k.Find(parts, i + 1);
					if (r is not null) return r;
				}
			return null;
		}

		public void LookAt(Vector3 worldPosition)
		{
			var d = worldPosition - position;
			if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			lr = lr * Quaternion.Euler(eulers);
		}

		public Vector3 TransformPoint(Vector3 point) => position + rotation * Mul(lossyScale, point);

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			var v = Quaternion.Inverse(rotation) * (point - position);
			var s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		static Vector3 Mul(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		static float Div(float a, float b) => b == 0f ? 0f : a / b;
	}

	// With centred anchors the anchored position is the local position's x and y.
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition
		{
			get => new Vector2(lp.x, lp.y);
			set => lp = new Vector3(value.x, value.y, lp.z);
		}
	}
}

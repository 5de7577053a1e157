// Stand-in for the Unity engine's 2D physics, written from the scripts' calls: box colliders in x and y and the
// point test the world map uses to find the button under a touch.
using System.Linq;

namespace UnityEngine
{
	public abstract class Collider2D : Behaviour
	{
		public Vector2 offset;
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		public override Bounds bounds
		{
			get
			{
				var s = transform.lossyScale;
				return new Bounds(transform.position + Vector3.Scale(offset, s), new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), 0f));
			}
		}
	}

	public static class Physics2D
	{
		// The first enabled collider on an active object in the mask whose box holds the point (z ignored).
		public static Collider2D OverlapPoint(Vector2 point, int layerMask = Physics.DefaultRaycastLayers) =>
			Object.FindObjectsOfType<Collider2D>().FirstOrDefault(c =>
			{
				var b = c.bounds;
				return c.enabled && (layerMask >> c.gameObject.layer & 1) != 0
					&& Mathf.Abs(point.x - b.center.x) <= b.extents.x && Mathf.Abs(point.y - b.center.y) <= b.extents.y;
			});
	}
}

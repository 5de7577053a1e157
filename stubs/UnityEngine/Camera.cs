// Stand-in for the Unity engine's Camera and Screen, written from the scripts' calls: perspective and orthographic
// projection from the camera's transform over the whole screen. A point's z is its depth along the camera's forward.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f;

		public float aspect => (float)Screen.width / Screen.height;

		// The enabled camera on an active object tagged MainCamera.
		public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

		// Half the view's height at a depth.
		float Half(float depth) => orthographic ? orthographicSize : depth * MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2f);

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			var t = transform;
			float h = Half(v.z);
			return t.position + t.forward * v.z + t.right * ((v.x * 2f - 1f) * h * aspect) + t.up * ((v.y * 2f - 1f) * h);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var t = transform;
			var d = p - t.position;
			float z = Vector3.Dot(d, t.forward), h = Half(z);
			return new Vector3((Vector3.Dot(d, t.right) / (h * aspect) + 1f) / 2f * Screen.width, (Vector3.Dot(d, t.up) / h + 1f) / 2f * Screen.height, z);
		}

		// From the near plane through the screen point.
		public Ray ScreenPointToRay(Vector3 p)
		{
			var o = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(o, orthographic ? transform.forward : o - transform.position);
		}
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}
}

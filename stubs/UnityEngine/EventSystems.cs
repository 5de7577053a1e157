// Stand-in for the Unity engine's UI event system, written from the scripts' calls: the UI under a screen point is
// found on the canvases that are not in world space (each the whole screen, 0 0 at the bottom left): a RectTransform's
// rect is its sizeDelta around its parent's centre moved by its anchoredPosition, and one of no size fills its parent's
// rect (a panel, the whole screen). The first active object with an Image, Button or Text whose rect holds the point is
// under it (a parent before its children, the first sibling first). The pointer is over the UI when the touch is on
// such an object. A touch that starts on one and moves sends OnBeginDrag (pointerPress: the button there), and its end
// OnEndDrag (pointerCurrentRaycast: the object under the end point), to the drag handlers of that object and its parents.
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		Vector2 start;
		GameObject dragged;
		PointerEventData drag;

		// The last enabled one on an active object.
		public static EventSystem current => FindObjectsOfType<EventSystem>().LastOrDefault(e => e.enabled);

		public bool IsPointerOverGameObject(int pointerId) => Input.touchCount > pointerId && Under(Input.GetTouch(pointerId).position) != null;

		void Update()
		{
			if (Input.touchCount == 0) return;
			var touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Began) start = touch.position;
			else if (touch.phase == TouchPhase.Moved && dragged == null && Under(start) is GameObject g)
			{
				dragged = g;
				drag = new PointerEventData { pointerPress = g.GetComponentInParent<Button>()?.gameObject };
				for (var t = g.transform; t != null; t = t.parent)
					foreach (var h in t.gameObject.comps.OfType<IBeginDragHandler>()) h.OnBeginDrag(drag);
			}
			else if (touch.phase == TouchPhase.Ended && dragged != null)
			{
				drag.pointerCurrentRaycast.gameObject = Under(touch.position);
				for (var t = dragged.transform; t != null; t = t.parent)
					foreach (var h in t.gameObject.comps.OfType<IEndDragHandler>()) h.OnEndDrag(drag);
				dragged = null;
			}
		}

		static GameObject Under(Vector2 p) => FindObjectsOfType<Canvas>().Where(c => c.enabled && c.renderMode != RenderMode.WorldSpace)
			.Select(c => Under(c.transform, Vector2.zero, new Vector2(Screen.width, Screen.height), p)).FirstOrDefault(g => g != null);

		static GameObject Under(Transform t, Vector2 min, Vector2 max, Vector2 p)
		{
			if (!t.gameObject.activeSelf) return null;
			if (t is RectTransform r && r.sizeDelta != Vector2.zero)
			{
				var centre = (min + max) * 0.5f + r.anchoredPosition;
				min = centre - r.sizeDelta * 0.5f;
				max = centre + r.sizeDelta * 0.5f;
			}
			if (p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && (t.GetComponent<Graphic>() != null || t.GetComponent<Button>() != null))
				return t.gameObject;
			foreach (Transform k in t)
				if (Under(k, min, max, p) is GameObject g) return g;
			return null;
		}
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	public class PointerEventData
	{
		public GameObject pointerPress;
		public RaycastResult pointerCurrentRaycast;
	}

	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

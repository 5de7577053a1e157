// Stand-in for the Unity engine's UI event system, written from the scripts' calls: whether a pointer is over
// the UI is a setting of the host's EventSystem; the drag handler interfaces only mark the scripts (no drags are sent).
using System.Linq;

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public bool pointerOverUI;

		// The last enabled one on an active object.
		public static EventSystem current => FindObjectsOfType<EventSystem>().LastOrDefault(e => e.enabled);

		public bool IsPointerOverGameObject(int pointerId) => pointerOverUI;
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	public class PointerEventData
	{
		public GameObject pointerPress;
		public RaycastResult pointerPressRaycast;
	}

	public interface IBeginDragHandler { }
	public interface IEndDragHandler { }
}

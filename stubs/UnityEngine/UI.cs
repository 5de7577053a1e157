// Stand-in for the engine's UI (texts, images, buttons, a column layout) and its events, written from the scripts' calls:
// nothing is drawn; texts, sprites, colours, fill amounts and button listeners are kept to be read back.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        // Each button has its own listeners; a copied button starts with none (the host wires it).
        ButtonClickedEvent clicked;
        public ButtonClickedEvent onClick { get { return clicked ??= new ButtonClickedEvent(); } set { clicked = value; } }
    }

    // Lays its active children out in a column from its rect's top, each at its own height, centred across.
    public class VerticalLayoutGroup : MonoBehaviour
    {
        void LateUpdate()
        {
            float y = ((RectTransform)transform).sizeDelta.y / 2;
            foreach (RectTransform k in transform)
                if (k.gameObject.activeSelf) { k.anchoredPosition = new Vector2(0, y - k.sizeDelta.y / 2); y -= k.sizeDelta.y; }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
    }
}

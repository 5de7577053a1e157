// Small helpers the scene builders use to make scene objects.
using UnityEngine;
using UnityEngine.UI;

public static class Build
{
	public static GameObject Object(string name, Transform parent = null, params System.Type[] components)
	{
		var go = new GameObject(name, components);
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	// The RectTransform object at path "A/B/C" under root, making the missing ones on the way.
	public static GameObject Ui(string path, Transform root)
	{
		var t = root;
		foreach (var n in path.Split('/'))
			t = t.Find(n) ?? Object(n, t, typeof(RectTransform)).transform;
		return t.gameObject;
	}

	// Gives the UI object at path a rect on the screen: its centre x y from its parent's centre, its size w h.
	public static GameObject Rect(string path, Transform root, float x, float y, float w, float h)
	{
		var t = (RectTransform)Ui(path, root).transform;
		t.anchoredPosition = new Vector2(x, y);
		t.sizeDelta = new Vector2(w, h);
		return t.gameObject;
	}

	public static Text Text(string path, Transform root, string text = "")
	{
		var go = Ui(path, root);
		var t = go.GetComponent<Text>() ?? go.AddComponent<Text>();
		t.text = text;
		return t;
	}

	public static Image Image(string path, Transform root)
	{
		var go = Ui(path, root);
		return go.GetComponent<Image>() ?? go.AddComponent<Image>();
	}

	public static Button Button(string path, Transform root, UnityEngine.Events.UnityAction onClick)
	{
		var go = Image(path, root).gameObject;
		var b = go.GetComponent<Button>() ?? go.AddComponent<Button>();
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}

	public static GameObject Prefab(string name, params System.Type[] components) =>
		Engine.MakePrefab(Object(name, null, components));
}

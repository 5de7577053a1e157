// The host program: builds the scene it is given and plays it from commands on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Loads the scene named by the first argument, or MainScene, then runs one command per input
	/// line and prints each reply.
	/// </summary>
	public static void Main(string[] args)
	{
		Console.WriteLine(Host.Start(args.Length > 0 ? args[0] : "MainScene"));
		// The quit flag is checked before ReadLine, so no further line is read once a command or
		// the game has quit.
		for (string line; !Host.quit && (line = Console.ReadLine()) != null;)
		{
			Console.Write(Host.Run(line));
			// A quit the game asked for ends the loop only after the current command's reply has
			// been written.
			if (Application.quitCalled) Host.quit = true;
		}
		if (Application.quitCalled) Console.WriteLine("the game quit");
	}
}

// The commands a user gives, one a line; tests drive the game through them too.
public static class Host
{
	/// <summary>
	/// Seconds per simulated frame; wait and drag divide by it, so wait 1 steps 60 frames.
	/// </summary>
	public const float Frame = 1 / 60f;
	public static bool quit;
	static readonly string[] keyTags = { "Player", "Rival", "Goalkeeper", "Ball", "Goal", "WorldMapButton", "ShopItem" };
	static readonly string[] slots = { "skin", "shirt", "shorts", "boots", "face", "crest", "hair" };
	/// <summary>
	/// How many opened URLs Show has already listed, so each Show lists only the newer ones.
	/// </summary>
	static int urlsShown;

	// Registers the scenes, loads the one given and runs a few frames.
	public static string Start(string scene)
	{
		quit = false;
		// URLs opened before this start are never listed by Show.
		urlsShown = Application.openedUrls.Count;
		Scenes.RegisterAll();
		SceneManager.LoadScene(scene);
		// Three frames run before the scene name is returned, so the first reply follows a settled
		// scene.
		Steps(3);
		return "scene " + SceneManager.GetActiveScene().name;
	}

	static void Steps(int frames)
	{
		for (int i = 0; i < frames; i++) Engine.Step(Frame);
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// Each phase is consumed in its own frame, so a tap spans two frames and a drag takes moves
	/// plus two.
	/// </summary>
	static void Touch(Vector2 p, TouchPhase phase, Vector2 delta = default)
	{
		Input.QueueTouches(new Touch { position = p, phase = phase, deltaPosition = delta });
		Engine.Step(Frame);
	}

	/// <summary>
	/// A blank line gives an empty reply; any exception, such as a missing or unparsable argument,
	/// becomes an error line instead of ending the loop.
	/// </summary>
	public static string Run(string command)
	{
		var a = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return "";
		try
		{
			switch (a[0])
			{
				case "tap":
					var p = new Vector2(F(a[1]), F(a[2]));
					Touch(p, TouchPhase.Began);
					Touch(p, TouchPhase.Ended);
					return "";
				case "drag":
					Vector2 from = new Vector2(F(a[1]), F(a[2])), to = new Vector2(F(a[3]), F(a[4])), last = from;
					// With a duration there is one move per frame: 0.5 seconds gives round(0.5 /
					// (1/60)) = 30 moves; without one, five.
					int moves = a.Length > 5 ? (int)Math.Round(F(a[5]) / Frame) : 5;
					Touch(from, TouchPhase.Began);
					for (int i = 1; i <= moves; i++)
					{
						var q = Vector2.Lerp(from, to, i / (float)moves);
						// Each delta is measured from the previous point, so the deltas add up to
						// to minus from.
						Touch(q, TouchPhase.Moved, q - last);
						last = q;
					}
					Touch(to, TouchPhase.Ended);
					return "";
				case "click":
					// The path is the whole rest of the line, so unlike the other arguments it may
					// contain spaces.
					var path = command.Substring(command.IndexOf(' ') + 1).Trim();
					var b = Find(path)?.GetComponent<Button>();
					if (b == null) return "no active button " + path + "\n";
					if (!b.interactable) return "button not interactable " + path + "\n";
					b.onClick.Invoke();
					Engine.Step(Frame);
					return "";
				case "key":
					Input.QueueKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), a[1]));
					Engine.Step(Frame);
					return "";
				case "wait":
					// wait 0.1 runs round(6) = 6 frames; a wait under half a frame runs none.
					Steps((int)Math.Round(F(a[1]) / Frame));
					return "";
				case "show":
					return Show();
				case "quit":
					quit = true;
					return "";
			}
			return "unknown command: " + a[0] + "\n";
		}
		catch (Exception e)
		{
			return "error: " + e + "\n";
		}
	}

	// A path segment NAME#N is the N-th (from 1) child of that name, where names repeat.
	static GameObject Find(string path)
	{
		// Without a # the engine's own lookup is used; with one, the path is walked down from the
		// root objects.
		if (!path.Contains('#')) return GameObject.Find(path);
		Transform t = null;
		foreach (var part in path.Split('/'))
		{
			var s = part.Split('#');
			var kids = t == null ? Object.FindObjectsOfType<Transform>().Where(x => x.parent == null) : Enumerable.Range(0, t.childCount).Select(t.GetChild);
			// A part with no #N takes the first child of that name, and foo#2 the second; a number
			// past the last match gives null.
			t = kids.Where(x => x.name == s[0]).ElementAtOrDefault(s.Length > 1 ? int.Parse(s[1]) - 1 : 0);
			if (t == null) return null;
		}
		// The walk also finds inactive objects, so anything not active in the hierarchy is
		// rejected here.
		return t.gameObject.activeInHierarchy ? t.gameObject : null;
	}

	static string Path(Transform t)
	{
		if (t.parent == null) return t.name;
		var same = Enumerable.Range(0, t.parent.childCount).Select(t.parent.GetChild).Where(x => x.name == t.name).ToList();
		// Only a name shared by siblings gets #N, so the paths Show prints can be given back to
		// click.
		return Path(t.parent) + "/" + t.name + (same.Count > 1 ? "#" + (same.IndexOf(t) + 1) : "");
	}

	static string V(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);

	public static string Show()
	{
		var s = new StringBuilder("scene " + SceneManager.GetActiveScene().name + "\n");
		foreach (var g in Object.FindObjectsOfType<Graphic>())
		{
			var c = g.GetComponentInParent<Canvas>();
			if (!g.enabled || c == null || !c.enabled) continue;
			// Texts show their string; images show only with a sprite or a button, the sprite
			// written as - when absent.
			if (g is Text t) s.Append(Path(t.transform) + " = \"" + t.text + "\"\n");
			else if (g is Image i && (i.sprite != null || i.GetComponent<Button>() != null))
				s.Append(Path(i.transform) + " = " + (i.sprite == null ? "-" : i.sprite.name) + (i.GetComponent<Button>() == null ? ""
					: i.GetComponent<Button>().interactable ? " [button]" : " [button, not interactable]") + "\n");
		}
		var cam = Camera.main;
		foreach (var tag in keyTags)
			foreach (var o in GameObject.FindGameObjectsWithTag(tag))
			{
				var p = o.transform.position;
				s.Append(tag + " " + Path(o.transform) + " at " + V(p));
				if (cam != null)
				{
					var sp = cam.WorldToScreenPoint(p);
					// Rounded to whole pixels, this point can be passed straight to tap or drag.
					s.Append(string.Format(CultureInfo.InvariantCulture, " screen {0:0} {1:0}", sp.x, sp.y));
				}
				var sr = o.GetComponent<SpriteRenderer>();
				if (sr != null) s.Append(" sprite " + (sr.sprite?.name ?? "-") + " stars " + (o.transform.Find("Stars")?.GetComponent<SpriteRenderer>()?.sprite?.name ?? "-"));
				s.Append("\n");
			}
		// The models' textures by material slot: the footballers' and the menus' models.
		foreach (var r in Object.FindObjectsOfType<SkinnedMeshRenderer>())
			s.Append("dress " + Path(r.transform) + ": " + string.Join(", ", r.materials.Select((m, i) => slots[i] + " " + (m.mainTexture?.name ?? "-"))) + "\n");
		foreach (var url in Application.openedUrls.Skip(urlsShown)) s.Append("opened " + url + "\n");
		// Stored after listing, so the next Show starts past the URLs listed here.
		urlsShown = Application.openedUrls.Count;
		foreach (var u in Object.FindObjectsOfType<ScrollingUVs>())
			s.Append(Path(u.transform) + " uv offset " + V(u.GetComponent<Renderer>().materials[u.materialIndex].GetTextureOffset(u.textureName)) + "\n");
		foreach (var a in Object.FindObjectsOfType<Animator>())
			foreach (var p in a.parameters.Where(x => x.Value is int)) s.Append(Path(a.transform) + " " + p.Key + " " + p.Value + "\n");
		foreach (var r in Object.FindObjectsOfType<RagdollActivator>().Where(r => r.ragdoll.activeSelf)) s.Append(Path(r.transform) + " ragdoll\n");
		foreach (var f in Object.FindObjectsOfType<SimplePathFollower>()) s.Append(Path(f.transform) + " walks at " + V(f.transform.position) + "\n");
		var score = Object.FindObjectOfType<ScoreManager>();
		if (score != null) s.Append("score " + score.points + "\n");
		var data = GeneralDataRepository.instance;
		// Stars are summed afresh from every level's saved data on each call.
		if (data != null) s.Append("coins " + data.coins + " stars " + data.GetStars() + "\n");
		return s.ToString();
	}
}

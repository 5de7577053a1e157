// The level scenes: one plain builder for every level of LevelInfoRepository. The field runs up +z
// towards the goal; the camera looks down on it from above.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class LevelScene
{
	static GameObject common, fat, particles, comboText, coinsPanel;
	static RuntimeAnimatorController playerController, rivalController, keeperController;

	static T Add<T>(GameObject g) where T : Component => g.AddComponent<T>();

	static GameObject At(string name, Transform parent, Vector3 position, params Type[] components)
	{
		var g = Build.Object(name, parent, components);
		g.transform.position = position;
		return g;
	}

	// A UI panel whose closing clip ends in its UiActivator, inactive until the scripts show it.
	static GameObject Panel(string path, Transform root, bool active = false)
	{
		var g = Build.Ui(path, root);
		Add<Animator>(g);
		Add<UiActivator>(g);
		g.SetActive(active);
		return g;
	}

	static GameObject Model(string name)
	{
		var m = Build.Prefab(name, typeof(Animator), typeof(LookAt));
		Parts(m.transform);
		Build.Object("ShadowPlane", m.transform, typeof(MeshRenderer));
		Add<RagdollActivator>(m).ragdoll = m.transform.Find("Character1_Reference").gameObject;
		return m;
	}

	// The model's mesh (seven materials: skin, shirt, shorts, boots, face, crest, hair) and its ragdoll.
	static void Parts(Transform t)
	{
		Add<SkinnedMeshRenderer>(Build.Object("Character", t)).sharedMaterials = new Material[7];
		Build.Object("Character1_Reference", t).SetActive(false);
	}

	static GameObject Prefab(string name) => Build.Prefab(name, typeof(ParticleSystem));

	static void MakePrefabs()
	{
		if (common != null) return;
		common = Model("CommonPlayer");
		fat = Model("FatPlayer");
		particles = Prefab("Particles");
		comboText = Build.Prefab("ComboText", typeof(RectTransform), typeof(Text));
		coinsPanel = Build.Prefab("NotEnoughCoinsPanel", typeof(RectTransform), typeof(Animator), typeof(UiActivator));
		Add<ClosesPanel>(Build.Button("CloseButton", coinsPanel.transform, null).gameObject);
		playerController = new RuntimeAnimatorController { name = "Player" };
		rivalController = new RuntimeAnimatorController { name = "Rival" };
		rivalController.behaviours["Grazed"] = new GrazeDetection();
		playerController.behaviours["Win"] = new RandomAnimationSelector { animationParamName = "WinAnimation", animationCount = 3 };
		// What the burn clip does at its end (a clip event): the body falls as a ragdoll.
		Animator.triggerFired += (a, t) => { if (t == "Burned" && a.isActiveAndEnabled) a.GetComponent<RagdollActivator>()?.Invoke("ActivateRagdoll", 1f); };
		keeperController = new RuntimeAnimatorController { name = "Goalkeeper" };
	}

	// A footballer: the PlayerBase script, a placeholder model, body, collider, paths and triggers.
	static T Footballer<T>(string name, string tag, Vector3 position, params Vector3[] path) where T : PlayerBase
	{
		var g = At(name, null, position, typeof(Rigidbody), typeof(CapsuleCollider), typeof(PathFollower), typeof(PathContainer),
			typeof(ActionTrigger), typeof(FaceExpressionManager), typeof(PlayerRepositioner), typeof(T));
		g.tag = tag;
		if (tag == "Player") g.layer = LayerMask.NameToLayer(tag);
		g.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		// An empty placeholder: PlayerBase.Awake replaces it with the model, whose parts the scripts look up.
		Build.Object("TikiPlayer", g.transform).SetActive(false);
		var c = g.GetComponent<CapsuleCollider>();
		c.radius = 0.5f;
		c.height = 2f;
		// Rivals and the goalkeeper: a wider trigger, which the fireball burns and the freeze's ice breaks from.
		if (tag != "Player")
		{
			var trigger = Add<SphereCollider>(g);
			trigger.isTrigger = true;
			trigger.radius = 1f;
		}
		if (path.Length > 0)
		{
			var p = Add<Path>(At(name + "Path", null, position));
			p.isLooping = tag == "Rival";
			foreach (var w in path) At("Waypoint", p.transform, w);
			var container = g.GetComponent<PathContainer>();
			if (p.isLooping) container.regularPath = p; else container.ballReceivedPath = p;
		}
		return g.GetComponent<T>();
	}

	// A path of one waypoint, which a trigger starts.
	static Path Route(string name, Vector3 end)
	{
		var p = Add<Path>(At(name, null, end));
		At("Waypoint", p.transform, end);
		return p;
	}

	static Vector3 V(float x, float z) => new Vector3(x, 1, z);

	public static void Make()
	{
		MakePrefabs();
		Build.Text("YellowCard/Text", coinsPanel.transform, I18n.Translate(StringKey.NotEnoughCoins));
		var level = LevelInfoRepository.levels.First(l => l.sceneName == SceneManager.GetActiveScene().name);
		MenuScenes.Managers();

		// The game controller and its canvas; PerkManager starts before GameManager so that a perk
		// unlocked by this level shows the perk button on the start panel.
		var gc = Build.Object("GameController", null, typeof(AudioSource), typeof(PerkManager), typeof(GameManager), typeof(UiManager),
			typeof(ScoreManager), typeof(PlayerManager), typeof(MissionManager), typeof(PlayerLockerRoom), typeof(RivalLockerRoom),
			typeof(SoundManager), typeof(GestureManager));
		gc.tag = "GameController";
		var gm = gc.GetComponent<GameManager>();
		var ui = gc.GetComponent<UiManager>();
		var pm = gc.GetComponent<PerkManager>();
		var t = gc.transform;
		var canvas = Build.Object("Canvas", t, typeof(RectTransform), typeof(Canvas));
		canvas.tag = "Canvas";
		var c = canvas.transform;
		Build.Object("WorldCanvas", t, typeof(RectTransform), typeof(Canvas));
		Build.Object("ParticleMissionCompleted", t, typeof(ParticleSystem)).SetActive(false);

		ui.star = Resources.Load<Sprite>("UI/Star");
		ui.payToSkipButtonTexture = Resources.Load<Sprite>("UI/PayToSkipButton");
		ui.notEnoughCoinsPanelPrefab = coinsPanel;
		Add<Animator>(Build.Text("PointsText", c, "0").gameObject);
		Build.Image("BackgroundPanel", c).gameObject.AddComponent<Animator>();
		var missions = Panel("MissionsPanel", c, true).transform;
		Build.Text("LevelTitle", missions);
		for (int i = 1; i <= 3; i++)
		{
			Build.Text("Mission" + i, missions);
			Build.Image("Mission" + i + "/MissionCompletedLine", missions).gameObject.SetActive(false);
			Build.Image("StarsPanel/Star" + i, c).sprite = Resources.Load<Sprite>("UI/EmptyStar");
		}
		Panel("StarsPanel", c, true);
		var buttons = Panel("ButtonsPanel", c, true).transform;
		Build.Button("PlayButton", buttons, ui.DisableStartMenu);
		Build.Button("RetryButton", buttons, gm.RetryButtonPressed);
		Build.Button("BackButton", buttons, gm.BackButtonPressed);
		Build.Button("NextButton", buttons, gm.NextButtonPressed).gameObject.SetActive(false);
		Build.Text("Score", Panel("HiScorePanel", c).transform);
		var coins = Panel("CoinsAndStarsPanel", c, true);
		Add<CoinsAndStarsPanel>(coins);
		Build.Text("CoinsPanel/CoinsText", coins.transform);
		Build.Text("StarsPanel/StarsText", coins.transform);
		var win = Panel("WinPanel", c).transform;
		Build.Text("ScorePanel/Value", win);
		Build.Text("CoinsPanel/CoinsValue", win);
		foreach (var n in new[] { "GoalImage", "FailImage" })
		{
			var image = Build.Image(n, c);
			image.sprite = Resources.Load<Sprite>("UI/" + n);
			image.gameObject.SetActive(false);
		}
		var done = Panel("MissionCompletedPanel", c).transform;
		Add<ClipEnd>(done.gameObject).message = "DisableMissionCompletedPanel";
		Build.Text("Label", done);
		Build.Text("MissionText", done);
		Build.Image("MissionCompletedEffect", c).gameObject.SetActive(false);
		Add<ClipEnd>(Panel("LongPass", c));
		Build.Image("SkipLevelPanel", c);
		var skip = Panel("SkipLevelPanel/SkipPanel", c).transform;
		Build.Text("YellowCard/Text", skip);
		Build.Button("YellowCard/PayButton", skip, gm.PaySkipLevelButtonPressed);
		Build.Button("CloseButton", skip, ui.CloseSkipLevelPanel);
		var buy = Panel("SkipLevelPanel/BuyCoinsPanel", c).transform;
		Build.Text("YellowCard/Text", buy);
		Build.Button("YellowCard/BuyCoinsButton", buy, gm.BuyCoinsButtonPressed);
		Build.Button("CloseButton", buy, gm.CloseBuyCoinsPanelButtonPressed);
		var locker = Panel("CallToActionLockerRoom", c).transform;
		Build.Text("GoToLockerRoomPanel/YellowCard/Text", locker);
		Build.Button("GoToLockerRoomPanel/YellowCard/GoButton", locker, () => LoadingManager.instance.LoadLevel("LockerRoom"));
		Build.Button("CloseButton", locker, ui.CloseLockerRoomPanelButtonPressed);
		var rate = Panel("RatePanel", c).transform;
		Build.Text("TitleText", rate, I18n.Translate(StringKey.RateUs));
		Build.Text("ContentText", rate, I18n.Translate(StringKey.RateUsContent));
		for (int i = 1; i <= 5; i++)
		{
			int stars = i;
			Build.Button("StarsPanel/" + i + "Star", rate, () => ui.SubmitRate(stars));
		}
		Build.Button("LaterButton", rate, ui.CloseRatePanel);
		Build.Button("NeverButton", rate, ui.HideRateForever);

		// Perks: the button, the letterbox, the popups and the timer.
		var perkButton = Build.Button("PerkButton", c, ui.ShowPerksPanel);
		perkButton.gameObject.AddComponent<Animator>();
		Build.Image("PerkButton/Image", c).sprite = Resources.Load<Sprite>("Perks/Icons/EmptyPerk");
		var perkPanel = Panel("PerkPanel", c).transform;
		foreach (var id in Enum.GetNames(typeof(PerkId)).Skip(1))
		{
			var perk = Build.Button("PerkLetterbox/" + id + "Button", perkPanel, () => pm.PerkSelected(id));
			perk.GetComponent<Image>().sprite = Resources.Load<Sprite>(PerkManager.perkIconPath + id + "Perk");
			Build.Text("CoinsText", perk.transform);
		}
		Build.Button("CloseButton", perkPanel, ui.ClosePerkPanel);
		var popup = Panel("PerkDescriptionPopup", c);
		foreach (var s in new[] { "PerkTitleText", "PerkDescriptionTitleText", "PerkPriceText" }) Build.Text("YellowCard/" + s, popup.transform);
		Build.Image("YellowCard/PerkImage", popup.transform);
		Build.Button("YellowCard/ConfirmButton", popup.transform, null);
		Build.Button("CloseButton", popup.transform, pm.ClosePerkDescriptionPopup);
		var unlocked = Panel("PerkUnlockedPanel", c).transform;
		Build.Text("YellowCard/PerkTitleText", unlocked);
		Build.Text("YellowCard/PerkDescriptionTitleText", unlocked);
		Build.Image("YellowCard/PerkImage", unlocked);
		Build.Button("CloseButton", unlocked, pm.ClosePerkUnlockedPanel);
		var timer = Add<Timer>(Panel("PerkTimer", c));
		timer.timerImage = Build.Image("PerkTimer/Fill", c);
		pm.perkDescriptionPopup = popup;
		pm.perkButton = perkButton;
		pm.usePerkParticlesPrefab = pm.startPerkParticlesPrefab = particles;
		pm.emptyPerkImage = Resources.Load<Sprite>("Perks/Icons/EmptyPerk");
		pm.fireballLightProjector = Build.Object("FireballLightProjector", null);
		pm.fireballLightProjector.SetActive(false);

		var sound = gc.GetComponent<SoundManager>();
		foreach (var f in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(sound, Resources.Load<AudioClip>("Sounds/" + f.Name));
		sound.cheerComboSounds = Enumerable.Range(1, 3).Select(i => Resources.Load<AudioClip>("Sounds/CheerCombo" + i)).ToArray();
		var score = gc.GetComponent<ScoreManager>();
		score.comboTextPrefab = comboText;
		score.longPassUI = c.Find("LongPass").gameObject;

		// The field: teammates up the field, rivals beside the passing lanes, the goalkeeper and the goal.
		var players = new[]
		{
			Footballer<PlayerController>("Player1", "Player", V(0, 0)),
			Footballer<PlayerController>("Player2", "Player", V(-2.5f, 6), V(-2.5f, 8)),
			Footballer<PlayerController>("Player3", "Player", V(2.5f, 12), V(2.5f, 14)),
			Footballer<PlayerController>("Player4", "Player", V(0, 20)),
			Footballer<PlayerController>("Player5", "Player", V(-3, 23)),
		};
		players[3].mesh = PlayerBase.ModelType.fat;
		// Player5 stands in the penalty area; Player4's ball starts his run up it. His own ball sets every rival
		// but Rival3 chasing him, and Player2's ball sends Rival1 up the left wing.
		players[4].triggerObject = players[3].GetComponent<ActionTrigger>();
		players[4].GetComponent<PathContainer>().triggerPath = Route("Player5Run", V(-3, 25));
		var toPlayer5 = new[] { players[4].GetComponent<ActionTrigger>() };
		var rival1 = Footballer<RivalController>("Rival1", "Rival", V(-5, 8), V(-5, 6), V(-5, 11));
		rival1.chaseObjects = toPlayer5;
		rival1.triggerObjects = new[] { players[1].GetComponent<ActionTrigger>() };
		rival1.GetComponent<PathContainer>().triggerPath = Route("Rival1Run", V(-6, 16));
		Footballer<RivalController>("Rival2", "Rival", V(5, 16), V(5, 14), V(5, 18)).chaseObjects = toPlayer5;
		Footballer<RivalController>("Rival3", "Rival", V(-4, 14)).chaseObjects = new[] { players[3].GetComponent<ActionTrigger>() };
		// As many more rivals as the level's missions graze, burn or make slide tackle, on an arc round the left of
		// Player5's ball where his run stops: they reach it together, and his shot or pass dodges them all. Each
		// stands over 2 m along x or z from the others, so that their 1 m triggers don't touch (a touch breaks a
		// frozen one's ice): the arc widens until they all fit.
		int ring = level.missionsInfo.Where(m => m.missionType == MissionType.Graze || m.missionType == MissionType.BurnRivals
			|| m.missionType == MissionType.CauseSlidetackle).Select(m => m.required).DefaultIfEmpty().Max();
		var spots = new System.Collections.Generic.List<Vector3>();
		for (float r = 4; spots.Count < ring; r += 0.5f)
		{
			spots.Clear();
			for (float a = 110; a <= 280 && spots.Count < ring; a++)
			{
				var p = V(-3 + r * MathF.Cos(a * Mathf.Deg2Rad), 25.45f + r * MathF.Sin(a * Mathf.Deg2Rad));
				if (spots.All(q => Mathf.Max(Mathf.Abs(p.x - q.x), Mathf.Abs(p.z - q.z)) > 2.2f)) spots.Add(p);
			}
		}
		for (int i = 0; i < ring; i++) Footballer<RivalController>("Rival" + (i + 4), "Rival", spots[i]).chaseObjects = toPlayer5;
		Footballer<Goalkeeper>("Goalkeeper", "Goalkeeper", V(0, 28.5f));

		var ball = At("Ball", players[0].transform, V(0, 0.75f), typeof(Rigidbody), typeof(SphereCollider), typeof(TrailRenderer), typeof(Ball), typeof(FireballTrigger));
		ball.tag = "Ball";
		ball.GetComponent<Rigidbody>().isKinematic = true;
		ball.GetComponent<Rigidbody>().useGravity = false;
		ball.GetComponent<SphereCollider>().radius = 0.25f;
		var ballTrigger = Build.Object("BallTrigger", ball.transform, typeof(SphereCollider));
		ballTrigger.tag = "BallTrigger";
		ballTrigger.GetComponent<SphereCollider>().radius = 1.5f;
		ballTrigger.GetComponent<SphereCollider>().isTrigger = true;
		Build.Object("BallShadow", ball.transform, typeof(MeshRenderer), typeof(FollowerShadow));
		Add<FollowTarget>(pm.fireballLightProjector).target = ball.transform;

		var goal = At("Goal", null, V(0, 30), typeof(BoxCollider), typeof(Goal), typeof(GoalActivator));
		goal.tag = "Goal";
		// The goal's trigger stands more than a frame's flight of the shot behind the posts' line, so that a ball
		// through a post touches the post before it enters the goal.
		Box(goal, new Vector3(7, 2, 1), new Vector3(0, 0, 0.9f), true);
		var posts = Build.Object("Posts", goal.transform, typeof(PostCollision));
		posts.GetComponent<PostCollision>().postHitPartitcleEffectPrefab = particles;
		Box(posts, new Vector3(0.2f, 2, 0.2f), new Vector3(-3.6f, 0, 0), false);
		Box(posts, new Vector3(0.2f, 2, 0.2f), new Vector3(3.6f, 0, 0), false);
		Build.Object("net", goal.transform, typeof(Cloth));
		var area = At("PenaltyArea", null, V(0, 26), typeof(AreaTrigger));
		area.tag = "AreaTrigger";
		Box(area, new Vector3(16, 2, 8), Vector3.zero, true);

		var stadium = Build.Object(level.stadiumName);
		stadium.tag = "Stadium";
		Build.Object("Grades", stadium.transform).SetActive(false);
		Build.Object("Boards", stadium.transform, typeof(MeshRenderer), typeof(ScrollingUVs));
		Build.Object("MudPlane", Build.Object("GroundWithLines", stadium.transform).transform, typeof(Animator)).SetActive(false);
		Build.Object("RivalGoal", Build.Object("Field", null, typeof(Field)).transform);
		Add<FieldParticles>(Build.Object("FieldParticles")).fieldParticlesPrefab = particles;

		var cam = At("Main Camera", null, new Vector3(0, 22, 4), typeof(Camera), typeof(FollowerCamera));
		cam.tag = "MainCamera";
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		foreach (var n in new[] { "ParticleRaindrops", "ParticleRainLondoninGame" })
			Build.Object(n, cam.transform, typeof(ParticleSystem)).SetActive(false);

		var manager = gc.GetComponent<PlayerManager>();
		manager.perkManager = pm;
		manager.touchCircle = Build.Object("TouchCircle", null, typeof(MeshRenderer)).transform;
		manager.touchCircle.gameObject.SetActive(false);
		manager.starsParticlesPrefab = particles;
		manager.commonPlayerPrefab = common;
		manager.fatPlayerPrefab = fat;
		manager.playerAnimatorController = playerController;
		manager.rivalAnimatorController = rivalController;
		manager.goalKeeperAnimatorController = keeperController;

		if (level.missionsInfo.Any(m => m.missionType == MissionType.SecretPlay))
		{
			// The third player's run with the ball ends on the secret play's waypoint.
			var secret = players[2].GetComponent<PathContainer>().ballReceivedPath.GetWayPoint(0).gameObject;
			secret.tag = "SecretPlay";
			Add<ActionTrigger>(secret);
			Add<Waypoint>(secret);
		}
		if (level.sceneName == "TutorialStart") Tutorial(players, c);
	}

	static void Box(GameObject g, Vector3 size, Vector3 center, bool trigger)
	{
		var b = Add<BoxCollider>(g);
		b.size = size;
		b.center = center;
		b.isTrigger = trigger;
	}

	// The tutorial: its panel, waypoints that slow time on the second player's run, the first pass's "great".
	static void Tutorial(PlayerController[] players, Transform canvas)
	{
		var tutorial = Build.Object("InGameTutorial", null, typeof(RectTransform), typeof(Canvas), typeof(TutorialVideoActivator));
		tutorial.tag = "InGameTutorial";
		var video = tutorial.GetComponent<TutorialVideoActivator>();
		video.i18nStringKey = "TutorialComboDescription";
		var panel = Panel("Panel", tutorial.transform);
		Build.Text("TutorialText", panel.transform);
		Build.Button("CloseButton", panel.transform, video.CloseButtonPressed);
		var step = Panel("TutorialStep", tutorial.transform);
		Build.Text("Text", step.transform, I18n.Translate(StringKey.TutorialCombo));
		// The slow motion starts at the first waypoint of the second player's run and ends at the next one, or on the
		// third player's run, where the combo's pass leads.
		foreach (var (x, z, speed) in new[] { (-2.5f, 8f, 0.5f), (-2.5f, 8.5f, 1f), (2.5f, 13.5f, 1f) })
		{
			var waypoint = At("WaypointTutorial", null, V(x, z), typeof(BoxCollider), typeof(WaypointTutorial));
			Box(waypoint, Vector3.one, Vector3.zero, true);
			var w = waypoint.GetComponent<WaypointTutorial>();
			w.TimeSpeed = speed;
			w.TutorialStep = step;
			w.collisionSound = Resources.Load<AudioClip>("Sounds/Tutorial");
		}
		var first = Add<FirstPassHandler>(Build.Object("FirstPassHandler"));
		first.playerTrigger = players[1].GetComponent<ActionTrigger>();
		first.greatUiTransform = Build.Text("Great", canvas.parent, "Great!").transform;
		first.greatUiTransform.gameObject.SetActive(false);
		first.greatClip = Resources.Load<AudioClip>("Sounds/Great");
	}
}

// A button of a prefab closes its panel by the panel's closing clip (prefab buttons can't call scene objects).
public class ClosesPanel : MonoBehaviour
{
	void Awake() => GetComponent<Button>().onClick.AddListener(() => transform.parent.GetComponent<Animator>().SetTrigger("PanelOut"));
}

// What a shown panel's clip does at its end (there is no playback here): after a while the event it
// names goes to the GameController, else the panel's UiActivator deactivates it.
public class ClipEnd : MonoBehaviour
{
	public string message;

	void OnEnable() => Invoke("End", 2f);

	void End()
	{
		if (message != null) GameObject.FindWithTag("GameController").SendMessage(message);
		else GetComponent<UiActivator>().Deactivate();
	}
}

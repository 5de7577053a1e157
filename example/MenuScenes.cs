// The menu scenes (MainScene, WorldMap, LockerRoom, Shop) and the managers every scene keeps or makes.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the four menu scenes and the managers that every scene, level scenes included, starts
/// with; Register must run first, because the scenes read the prefabs and product ids it makes.
/// </summary>
public static class MenuScenes
{
	/// <summary>
	/// Made once by Register and shared by every scene built after it; Managers rewrites the text
	/// of noVideoPanelPrefab each time it runs.
	/// </summary>
	static GameObject levelButtonPrefab, noVideoPanelPrefab;
	/// <summary>
	/// Product ids in shop order: Shop gives ids[i] to the button Item(i+1), and the buy actions in
	/// Shop follow the same order.
	/// </summary>
	static string[] ids;

	public static void Register()
	{
		// These five arrays go together by index, so an id, its title, its coins and its price
		// must stay at the same position in each.
		ids = new[] { Purchaser.HandfulOfCoinsId, Purchaser.BagOfCoinsId, Purchaser.BarrelOfCoinsId, Purchaser.WheelbarrowOfCoinsId, Purchaser.MountainOfCoinsId };
		string[] titles = { "Handful of Coins", "Bag of Coins", "Barrel of Coins", "Wheelbarrow of Coins", "Mountain of Coins" };
		int[] coins = { 10000, 35000, 80000, 150000, 1000000 };
		decimal[] prices = { 0.99m, 2.99m, 4.99m, 8.99m, 19.99m };
		// Each id gets catalogue metadata; the indexer overwrites, so a second Register replaces
		// entries. For example, i = 1 gives a price string of 2.99 plus " EUR" (the decimal is
		// formatted in the current culture) and the description "35000 coins".
		for (int i = 0; i < 5; i++)
			StoreStandIn.catalogue[ids[i]] = new ProductMetadata(prices[i] + " EUR", titles[i], coins[i] + " coins", "EUR", prices[i]);

		// A 300 by 80 list item holding a button with a text, which MainScene hands to
		// LevelSelectionUi.
		levelButtonPrefab = Build.Prefab("LevelItem", typeof(RectTransform));
		((RectTransform)levelButtonPrefab.transform).sizeDelta = new Vector2(300, 80);
		Build.Button("LevelButton", levelButtonPrefab.transform, null);
		Build.Text("LevelButton/Text", levelButtonPrefab.transform);
		// ClipEnd with no message: about two seconds after the panel is enabled, its UiActivator
		// deactivates it.
		noVideoPanelPrefab = Build.Prefab("NoRewardedVideoAvailablePanel", typeof(RectTransform), typeof(Animator), typeof(UiActivator), typeof(ClipEnd));

		// What the clouds' "Vanish" clip does at its end.
		Animator.triggerFired += (a, t) => { if (t == "Vanish") a.GetComponent<WorldMapClouds>()?.Vanish(); };

		// Maps each menu scene's name to the method that builds its objects.
		SceneManager.RegisterScene("MainScene", MainScene);
		SceneManager.RegisterScene("WorldMap", WorldMap);
		SceneManager.RegisterScene("LockerRoom", LockerRoom);
		SceneManager.RegisterScene("Shop", Shop);
	}

	// The managers of every scene: LoadingManager and the ads manager keep themselves across scenes (their
	// duplicates go away in Awake); the UI sounds manager belongs to each scene. The menus add the music.
	public static void Managers()
	{
		// The loading panel gets a full Image with the loading sprite and stays inactive until
		// LoadingManager shows it.
		var loading = Build.Object("LoadingManager", null, typeof(Canvas), typeof(LoadingManager)).GetComponent<LoadingManager>();
		loading.panel = Panel("LoadingPanel", loading.transform);
		loading.panel.AddComponent<UnityEngine.UI.Image>().sprite = S("Loading/LoadingPanel");
		loading.panel.SetActive(false);
		var ads = Build.Object("ChartboostManager", null, typeof(UniversalChartboostManager)).GetComponent<UniversalChartboostManager>();
		// A single ad location, "GameOver", with at least 60 seconds between calls.
		ads.locations = new[] { new UniversalChartboostManager.CBLocationConfig { location = "GameOver", secondsBetweenCalls = 60 } };
		ads.noRewardedVideoAvailablePanelPrefab = noVideoPanelPrefab;
		// Prefab texts are set for the scene being built, in the language of the moment.
		Build.Text("Text", noVideoPanelPrefab.transform, I18n.Translate(StringKey.NoRewardedVideoAvailable));
		var ui = Build.Object("CommonUIAudioManager", null, typeof(AudioSource), typeof(CommonUIAudioManager)).GetComponent<CommonUIAudioManager>();
		// Fills every public AudioClip field from Sounds/<field name>, so a new clip field needs a
		// resource of the same name; if none is found, the field stays null.
		foreach (var f in typeof(CommonUIAudioManager).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(ui, Resources.Load<AudioClip>("Sounds/" + f.Name));
	}

	/// <summary>
	/// Sets up each menu scene: the shared managers, the menu music, an EventSystem so the UI
	/// buttons get input, and the tagged canvas, whose transform is the root for all the scene's UI
	/// paths.
	/// </summary>
	static Transform Common()
	{
		Managers();
		Build.Object("MusicManager", null, typeof(AudioSource), typeof(MusicManager)).GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("Music/Menu");
		Build.Object("EventSystem", null, typeof(EventSystem));
		var c = Build.Object("Canvas", null, typeof(RectTransform), typeof(Canvas));
		c.tag = "Canvas";
		return c.transform;
	}

	static Sprite S(string path) => Resources.Load<Sprite>(path);

	// A panel that its "PanelOut" clip hides (UiActivator).
	static GameObject Panel(string path, Transform root)
	{
		var g = Build.Ui(path, root);
		g.AddComponent<Animator>();
		g.AddComponent<UiActivator>();
		return g;
	}

	static void CoinsAndStars(Transform canvas)
	{
		var g = Build.Ui("CoinsAndStarsPanel", canvas);
		g.tag = "CoinsAndStarsPanel";
		g.AddComponent<CoinsAndStarsPanel>();
		Build.Text("CoinsPanel/CoinsText", g.transform);
		Build.Text("StarsPanel/StarsText", g.transform);
	}

	static void Go(string scene) => LoadingManager.instance.LoadLevel(scene);

	static void MainScene()
	{
		var c = Common();
		// The list's items lie one under another from its top (VerticalLayoutGroup).
		Build.Rect("LevelMenu/Content", c, 0, 0, 300, 400).AddComponent<UnityEngine.UI.VerticalLayoutGroup>();
		Build.Rect("LevelMenu", c, 0, 0, 300, 400).AddComponent<ScrollRectHack>();
		var ui = Build.Object("LevelSelection", null, typeof(LevelSelectionUi)).GetComponent<LevelSelectionUi>();
		// One name per level, in LevelInfoRepository order.
		ui.levelNames = LevelInfoRepository.levels.Select(l => l.sceneName).ToArray();
		ui.buttonPrefab = levelButtonPrefab;
		Build.Ui("HiScore", c).AddComponent<HiScoreRetriever>();
		Build.Text("HiScore/PlayerNick", c);
		Build.Text("HiScore/TotalScore", c);
		var social = Build.Object("SocialManager", null, typeof(SocialManager)).GetComponent<SocialManager>();
		Build.Button("LeaderboardButton", c, social.OnLeaderboardButtonPressed);
		Build.Button("PlayButton", c, () => Go("WorldMap"));
		var rival = Model("Rival");
		rival.AddComponent<MainSceneRivalLockerRoom>();
		// The rival walks in along his path as the menu opens.
		var path = Build.Object("Path", rival.transform, typeof(Path)).GetComponent<Path>();
		// Positions are set in world space after parenting: the rival goes to (2,0,0) and then 2
		// units down z.
		Build.Object("Waypoint", path.transform).transform.position = new Vector3(2, 0, 0);
		Build.Object("Waypoint", path.transform).transform.position = new Vector3(2, 0, -2);
		var walker = rival.AddComponent<SimplePathFollower>();
		walker.path = path;
		walker.Invoke("Run", 0f);
	}

	/// <summary>
	/// A bare renderer with seven empty material slots; in LockerRoom this renderer is what
	/// EquipPlayer receives.
	/// </summary>
	static GameObject Model(string name)
	{
		var g = Build.Object(name, null, typeof(SkinnedMeshRenderer));
		g.GetComponent<SkinnedMeshRenderer>().sharedMaterials = new Material[7];
		return g;
	}

	static void LockerRoom()
	{
		var c = Common();
		var player = Model("Player");
		var r = player.GetComponent<SkinnedMeshRenderer>();
		var room = player.AddComponent<PlayerLockerRoom>();
		// One button per product under "group/id". A click stores the id through the setter and
		// then re-equips the renderer; each pass of foreach gets a fresh p, so each button keeps
		// its own id.
		void Choices(string group, Product[] products, System.Action<string> set)
		{
			foreach (var p in products) Build.Button(group + "/" + p.id, c, () => { set(p.id); room.EquipPlayer(r); });
		}
		Choices("Equipments", ProductInfo.equipments, room.SetPlayerEquipment);
		Choices("Boots", ProductInfo.boots, room.SetPlayerBoots);
		Choices("Skins", ProductInfo.skins, room.SetPlayerSkin);
		Choices("Crests", ProductInfo.crests, room.SetPlayerCrest);
		Build.Button("BackButton", c, () => Go("WorldMap"));
	}

	static void WorldMap()
	{
		var c = Common();
		var cam = Build.Object("Main Camera", null, typeof(Camera));
		cam.tag = "MainCamera";
		// Orthographic, at z -10, so the map's sprites at z 0 and the clouds at local z -1 are all
		// in front of it.
		cam.GetComponent<Camera>().orthographic = true;
		cam.transform.position = new Vector3(0, 0, -10);

		// The map: five images from the bottom one up, 400 units high.
		var map = Build.Object("Map").transform;
		// Image i is centred at y 40 + 80i and is 80 high: i = 0 covers 0 to 80 and i = 4 covers
		// 320 to 400, so the five stack with no gaps.
		for (int i = 0; i < 5; i++)
		{
			var m = Build.Object("Map" + (i + 1), map, typeof(SpriteRenderer));
			m.GetComponent<SpriteRenderer>().sprite = S("WorldMap/Map" + (i + 1));
			m.transform.localPosition = new Vector3(0, 40 + 80 * i, 0);
			m.transform.localScale = new Vector3(30, 80, 1);
		}

		// A button per level, zigzagging up the map; a stopper's clouds lie over its button and take its taps.
		var container = Build.Object("WorldMapButtons").transform;
		container.tag = "WorldMapButtonsContainer";
		var levels = LevelInfoRepository.levels;
		for (int i = 0; i < levels.Length; i++)
		{
			// Clouds are made only for levels with stopperStars above zero; they are parented to
			// the button further down.
			var clouds = levels[i].stopperStars > 0 ? Build.Object("Clouds", null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Animator), typeof(WorldMapClouds)) : null;
			var b = Build.Object("Level" + (i + 1), container, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Animator), typeof(WorldMapButton));
			b.tag = "WorldMapButton";
			b.layer = 9;
			// x cycles through four columns: i = 0 to 3 gives -7.5, -2.5, 2.5 and 7.5, then i = 4
			// goes back to -7.5. Each level also sits 5 units higher, for example i = 4 at y 28.
			b.transform.localPosition = new Vector3((i % 4 - 1.5f) * 5, 8 + 5 * i, 0);
			b.transform.localScale = new Vector3(3, 3, 1);
			b.GetComponent<SpriteRenderer>().sprite = S("WorldMap/LockedLevel");
			// A world-space canvas lets the number's text draw on the map instead of on the screen
			// canvas.
			Build.Text("Number", b.transform).gameObject.AddComponent<Canvas>().renderMode = RenderMode.WorldSpace;
			Build.Object("Stars", b.transform, typeof(SpriteRenderer));
			if (clouds == null) continue;
			clouds.layer = 9;
			clouds.transform.SetParent(b.transform, false);
			// Local z -1 puts the clouds nearer the camera than their button; they share its layer
			// 9.
			clouds.transform.localPosition = new Vector3(0, 0, -1);
			Build.Object("StopperTutorial", clouds.transform).SetActive(false);
		}

		var mc = Build.Object("MapController", null, typeof(MapController)).GetComponent<MapController>();
		mc.map = map;
		mc.starsSprites = new[] { S("WorldMap/Stars1"), S("WorldMap/Stars2"), S("WorldMap/Stars3") };
		mc.unlockedLevelSprite = S("WorldMap/UnlockedLevel");

		var coins = Panel("NotEnoughCoinsPanel", c);
		// Paths start at the canvas, so Build.Ui finds the panel made above and puts this text
		// under it.
		Build.Text("NotEnoughCoinsPanel/Description", c);
		Build.Button("NotEnoughCoinsPanel/AcceptButton", c, mc.NoEnoughCoinsPanelAcceptButtonPressed);
		// Built with plain Build.Ui: this panel has no Animator or UiActivator.
		var lives = Build.Ui("OutOfLivesPanel", c);
		Build.Text("OutOfLivesPanel/MainPanel/OutOfLivesTitle", c);
		Build.Text("OutOfLivesPanel/MainPanel/OutOfLivesContent", c);
		var stopper = Panel("LevelStopperPanel", c);
		Build.Text("LevelStopperPanel/Text", c);
		Build.Button("LevelStopperPanel/AcceptButton", c, mc.LevelStopperAcceptButtonPressed);
		Build.Button("LevelStopperPanel/PayCoinsButton", c, mc.PayAmountToSkipStopperPressed);
		Build.Text("LevelStopperPanel/PayCoinsButton/CoinsToSkip", c);
		var insufficient = Panel("InsufficientLevelsAndCupsPanel", c);
		Build.Text("InsufficientLevelsAndCupsPanel/Text", c);
		Build.Button("InsufficientLevelsAndCupsPanel/AcceptButton", c, mc.InsufficientLevelsAndCupsPanelAcceptButtonPressed);
		CoinsAndStars(c);
		Build.Button("BackButton", c, mc.BackButtonPressed);
		Build.Button("LockerRoomButton", c, mc.LockerRoomButtonPressed);
		Build.Button("StoreButton", c, mc.StoreButtonPressed);
		Build.Button("RewardedVideoButton", c, mc.ShowRewardedVideo);
		// The coins and stars at the top left and the buttons along the bottom leave the map free; the panels fill the screen.
		Build.Rect("CoinsAndStarsPanel", c, -160, 370, 160, 60);
		// The bottom buttons are 120 wide and centred 120 apart, so their edges meet: -240 to
		// -120, -120 to 0, 0 to 120 and 120 to 240.
		Build.Rect("BackButton", c, -180, -370, 120, 60);
		Build.Rect("LockerRoomButton", c, -60, -370, 120, 60);
		Build.Rect("StoreButton", c, 60, -370, 120, 60);
		Build.Rect("RewardedVideoButton", c, 180, -370, 120, 60);
		mc.levelStopperUi = stopper;
		mc.notEnoughCoinsUi = coins;
		mc.insufficientLevelsAndCupsPanel = insufficient.transform;
		// Switched off last, after the texts and buttons under them have been built and the
		// controller holds the references.
		foreach (var g in new[] { coins, lives, stopper, insufficient }) g.SetActive(false);
	}

	static void Shop()
	{
		var c = Common();
		var shop = Build.Object("Shop", null, typeof(Purchaser), typeof(ShopUI));
		var p = shop.GetComponent<Purchaser>();
		// The same order as ids, so Item(i+1) buys ids[i].
		UnityAction[] buy = { p.BuyHandfulOfCoins, p.BuyBagOfCoins, p.BuyBarrelOfCoins, p.BuyWheelbarrowOfCoins, p.BuyMountainOfCoins };
		for (int i = 0; i < 5; i++)
		{
			// The tag and the id let shop code pair each item button with its product.
			var b = Build.Button("ShopPanel/ItemsPanel/Content/Item" + (i + 1), c, buy[i]);
			b.tag = "ShopItem";
			b.gameObject.AddComponent<ItemShop>().id = ids[i];
			Build.Text("ItemDescription", b.transform);
			Build.Text("ItemPrice", b.transform);
			Build.Image("ItemImage", b.transform).sprite = S("Shop/Item" + (i + 1));
		}

		var popup = Panel("ItemDescriptionPopup", c);
		Build.Text("YellowCard/IAPTitleText", popup.transform);
		Build.Text("YellowCard/IAPDescriptionTitleText", popup.transform);
		Build.Button("YellowCard/PayButton", popup.transform, p.BuyProduct);
		Build.Text("YellowCard/PayButton/Amount", popup.transform);
		Build.Image("YellowCard/ItemImage", popup.transform);
		Build.Button("YellowCard/CloseButton", popup.transform, p.CloseFillItemDescriptionPopup);
		var done = Panel("PurchaseCompletedPopup", c);
		Build.Button("PurchaseCompletedPopup/CloseButton", c, p.ClosePurchaseCompletedPopup);
		var none = Build.Ui("NoConnection", c);
		Build.Text("NoConnection/YellowCard/IAPTitleText", c);
		Build.Text("NoConnection/YellowCard/IAPDescriptionTitleText", c);
		Build.Button("NoConnection/YellowCard/CloseButton", c, p.OnNoConnectionCloseButtonPressed);
		Build.Button("WorldMapButton", c, shop.GetComponent<ShopUI>().WorldMapButtonPressed);
		CoinsAndStars(c);
		// As in WorldMap, the popups are hidden only after their contents are complete.
		foreach (var g in new[] { popup, done, none }) g.SetActive(false);
	}
}

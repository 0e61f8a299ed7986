// The host's part: what the scenes' files would hold, which are not here. Per scene name, the game
// components that the scene holds beside its class, each on its own child object, with the few
// field values that only the scene could give; the engine stand-in makes them when the scene loads.
using System;
using System.Collections.Generic;
using Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class Scenes
{
	public static void Register()
	{
		// The intro scene is its clip, which fires its events through a NamedAnimationEvent.
		SceneManager.sceneClasses["Intro"] = typeof(NamedAnimationEvent);
		SceneManager.sceneContents.Clear();

		// Each popup's scene holds its root canvas with the scene's own camera, which the popup turns
		// off for the shared UI camera.
		foreach (Type type in typeof(PopupBase).Assembly.GetTypes())
		{
			if (typeof(PopupBase).IsAssignableFrom(type) && !type.IsAbstract) { Add(type.Name, Content<Camera>(null, "Camera"), CanvasOf("Camera")); }
		}
		Battle();
		// The tutorial overlay's canvas with the scene's own camera, and its holes: the copies that it
		// makes for more targets are of the second; its filler's pool holds one fill rect, which it copies.
		Add("Vignette", Content<Camera>(null, "Camera"), CanvasOf("Camera"), Content<Vignette>(vignette =>
		{
			vignette.canvas = vignette.GetComponentInChildren<Canvas>(true);
			vignette.holeRectTransforms = new List<RectTransform>
			{
				(RectTransform)new GameObject("Hole0").transform, (RectTransform)new GameObject("Hole1").transform,
			}.ConvertAll(hole => { hole.SetParent(vignette.transform, false); return hole; });
		}), Content<RectInverseFiller>(filler => new GameObject("FillRect").transform.SetParent(filler.fillRectPoolParent = (RectTransform)filler.transform, false), "Filler"));
		ShopScenes();
		EventScenes();
		QuestScenes();
		HeroMenuScenes();
		MapScenes();
		BattleHeroesAndPowers();
	}

	/// <summary>The battle: the UI camera, a hero slot of each color with its purchase UI, the tap
	/// skill's upgrade, the speech bubble with its visuals, and the intro tutorial's targets.</summary>
	static void Battle()
	{
		Add("Battle",
			Content<MainUICamera>(camera => camera.gameObject.AddComponent<Camera>()),
			// The battle's UI canvas, drawn for the UI camera, where the tap effects show.
			CanvasOf("MainUICamera"),
			Content<TapEffectSpawner>(spawner => spawner.parentCanvas = spawner.transform.parent.GetComponentInChildren<Canvas>(true)),
			Content<BattleSceneCameraController>(),
			Content<TapSkillUpgradeUI>(),
			Content<SpeechBubble>(bubble => bubble.visuals = Array.ConvertAll(bubble.GetComponentsInChildren<SpeechBubbleVisual>(true),
				visual => new SpeechBubble.NamedVisual { id = visual.name, visual = visual })),
			Content<SpeechBubbleVisual>(null, "SpeechBubble/slug"),
			Content<SpeechBubbleVisual>(null, "SpeechBubble/meteorb"),
			Content<SpeechBubbleVisual>(null, "SpeechBubble/purple"),
			// What draws and takes the input: the ride's camera, the UI chooser per battle type, the
			// screenshot's area and what it hides, the animated materials and animator triggers.
			Content<CameraHorizontalFov>(fov => fov.gameObject.AddComponent<Camera>()),
			Content<SetCameraTransparencySortModeMode>(),
			Content<UICamera>(),
			Content<CustomTouchInputModule>(),
			Content<BattleSceneUIChooser>(),
			Content<ScreenShotRectArea>(),
			Content<ScreenShotContentCustomizer>(),
			Content<RestrictVisualToRect>(),
			Content<SetSortingLayer>(),
			Content<AnimateMultiTextureSharedMaterial>(),
			Content<SecondaryAnimatorTrigger>(),
			Content<MultiAttackEffectThrowTarget>(),
			Content<SmoothEnemyProps>());
		foreach (PowerColor color in Enum.GetValues(typeof(PowerColor)))
		{
			Add("Battle",
				Content<HeroSlot>(slot => slot.powerColor = color, "HeroSlot" + color),
				Content<HeroPurchaseSlotUI>(ui => ui.heroSlot = ui.GetComponentInParent<HeroSlot>(), "HeroSlot" + color + "/HeroPurchaseSlotUI"));
		}
		Add("Battle", Content<IntroTutorial>(tutorial =>
		{
			HeroPurchaseSlotUI[] slots = tutorial.transform.parent.GetComponentsInChildren<HeroPurchaseSlotUI>(true);
			tutorial.meteorbUpgradeTargetTransform = tutorial.transform.parent.GetComponentInChildren<TapSkillUpgradeUI>(true).transform;
			tutorial.greenSlotUpgradeTargetTransform = slots[(int)PowerColor.Green].transform;
			tutorial.purpleSlotUpgradeTargetTransform = slots[(int)PowerColor.Purple].transform;
			tutorial.yellowSlotUpgradeTargetTransform = slots[(int)PowerColor.Yellow].transform;
			tutorial.redSlotUpgradeTargetTransform = slots[(int)PowerColor.Red].transform;
			tutorial.blueSlotUpgradeTargetTransform = slots[(int)PowerColor.Blue].transform;
		}));
	}

	/// <summary>The hero menu: its scroll area of three screens (the relics with their slot purchase
	/// button and the stats panel, the heroes over the event's background, the color powers with a
	/// tab for each color); the relic popup's upgrade button; in the battle, the button that opens
	/// the menu, the ark's button, and the tutorials of the first world reset, of each color power's
	/// activation (on its color's hero slot), of the color power upgrade and of the gems; the ark's
	/// info panel.</summary>
	static void HeroMenuScenes()
	{
		const string relics = "HeroMenuScrollArea/Relics";
		Add("HeroMenuPopup",
			Content<HorizontalScrollSnap>(s => { Named(s, "HeroMenuScrollArea"); s.gameObject.AddComponent<ScrollRect>(); }, "HeroMenuScrollArea"),
			Content<TwoWayScrollRect>(r => Named(r, "HeroMenuTwoWayScrollRect"), relics),
			Content<HeroMenuPageArtifactsMain>(p =>
			{
				Named(p, "HeroMenuPageArtifacts");
				p.horizontalScrollSnap = p.transform.parent.parent.GetComponent<HorizontalScrollSnap>();
				p.scrollRect = p.transform.parent.GetComponent<TwoWayScrollRect>();
			}, relics + "/Page"),
			Content<NamedObject>(n => n.id = "ArtifactSlotPurchaseButton", relics + "/Page/ArtifactSlotPurchaseButton"),
			Content<ArtifactStatsPanel>(p => p.contentRootObject = p.transform.Find("Content").gameObject, relics + "/Stats"),
			Content<StatsPanelHeader>(null, relics + "/Stats/Header"),
			new SceneContent(typeof(CanvasGroup), null, relics + "/Stats/Content"),
			Content<StatsMaxStageCell>(null, relics + "/Stats/Content/MaxStage"),
			Content<StatsCounterCell>(c => c.counterId = "Resets", relics + "/Stats/Content/Resets"),
			Content<StatsCounterCell>(c => c.counterId = "QuestsCompleted", relics + "/Stats/Content/Quests"),
			Content<StatsAttributeCell>(c => c.effectedParameter = EffectedParameter.AllDamage, relics + "/Stats/Content/AllDamage"),
			Content<StatsColorDamageAttributeCell>(null, relics + "/Stats/Content/GreenDamage"),
			Content<HeroMenuEventBgSpawner>(null, "HeroMenuScrollArea/Heroes"),
			Content<ArkPowersPanel>(null, "HeroMenuScrollArea/ColorPowers"),
			Content<ArkPowerUICellContainer>(c => c.cellPrefab = SceneManager.Prefab(typeof(ArkPowerUICell)), "HeroMenuScrollArea/ColorPowers/Cells"),
			Content<ColorPowerCell>(c => Named(c, "FireballColorPowerCell"), "HeroMenuScrollArea/ColorPowers/FireballColorPowerCell"));
		Add("ArtifactItemPopup", Content<NamedObject>(n => n.id = "ArtifactItemUpgradeButton", "ArtifactItemUpgradeButton"));

		Add("Battle",
			Content<FiendsButton>(f => f.gameObject.AddComponent<Button>(), "FiendsButton"),
			Content<FirstWorldResetTutorial>(t =>
			{
				t.heroMenuButtonRoot = t.transform.root.Find("FiendsButton").gameObject;
				t.heroMenuButton = t.heroMenuButtonRoot.GetComponent<Button>();
			}),
			Content<ColorPowerUpgradeTutorial>(t => t.fiendMenuButton = t.transform.root.Find("FiendsButton").GetComponent<Button>()),
			Content<GemUsageTutorial>(t => t.shopButton = t.transform.root.Find("ShopButton").gameObject),
			Content<ArkButton>());
		foreach (PowerColor color in Enum.GetValues(typeof(PowerColor)))
		{
			Add("HeroMenuPopup", Content<ArkPowersColorTabButton>(b => b.powerColor = color, "HeroMenuScrollArea/ColorPowers/Tab" + color));
			Add("Battle", Content<ColorPowerActivationTutorial>(t =>
			{
				t.powerColor = color;
				t.heroSlot = Array.Find(t.transform.root.GetComponentsInChildren<HeroSlot>(true), slot => slot.powerColor == color);
			}, "ColorPowerActivationTutorial" + color));
		}
		Add("Ark", Content<ArkInfoUI>());
	}

	/// <summary>Names the component's object for the game's look-ups by name (NamedObject).</summary>
	static void Named(Component component, string id)
	{
		component.gameObject.AddComponent<NamedObject>().id = id;
	}

	/// <summary>The battle's bomb and social buttons; the shop, languages, social and rune boost popups.</summary>
	static void ShopScenes()
	{
		Add("Battle", Content<BombSpawner>(), Content<BombButton>(), Content<SocialServiceButton>(), Content<GrindSpotCrossPromoButton>(),
			Content<MultiplierActivationWatcher>());
		// The level-up popup's damage change effect, a prefab that shows the change in its text.
		Add("HeroLevelupPopup", Content<HeroLevelupPopup>(p => p.dpsChangeEffectPrefab = SceneManager.Prefab(typeof(Text))));
		// The shop's gold offer, as the scene's cell holds it.
		Add("ShopPopup", Content<GoldShopUICell>(c =>
		{
			c.amountText = c.gameObject.AddComponent<UnityEngine.UI.Text>();
			c.SetContent(new ShopSettings.CurrencyOffer { iapId = "gold_pack", amount = 100 }, "ShopPopup");
		}));
		// The shop's boosts page with the coin offers, its first cell named for the gem usage
		// tutorial, and the shop's back button; the time warp popup's purchase button; the battle's
		// shop button.
		const string boosts = "BoostsPage/YellowMites";
		Add("ShopPopup", Content<ShopPopup>(p => { Named(p, "ShopPopup"); p.gameObject.AddComponent<AlwaysAllowedInputTarget>(); }),
			Content<TwoWayScrollRect>(r => Named(r, "BoostsPageTwoWayScrollRect"), "BoostsPage"),
			Content<ShopYellowMiteSection>(null, boosts),
			Content<YellowMiteShopUICell>(c => Named(c, ShopYellowMiteSection.FirstCoinPurchaseCellId), boosts + "/" + ShopYellowMiteSection.FirstCoinPurchaseCellId),
			Content<Button>(b => Named(b, "ShopBackButton"), "ShopBackButton"));
		Add("YellowMiteTimeWarpPopup", Content<Button>(b => Named(b, "PurchaseCoinBoostButton"), "PurchaseCoinBoostButton"));
		Add("Battle", Content<ShopButton>(null, "ShopButton"));
		Add("SocialServicePopup", Content<LeaderboardFriendsList>());
		// The language buttons are copies of a button that sits under an inactive object of the scene.
		Add("LanguagesPopup", Content<CanvasGroup>(g => g.gameObject.SetActive(false), "Prefabs"), Content<LanguageButton>(null, "Prefabs/LanguageButton"),
			Content<LanguagesPopup>(p =>
			{
				p.languageButtonPrefab = p.GetComponentInChildren<LanguageButton>(true).gameObject;
				p.languages = Array.ConvertAll(new[] { "English", "French", "German", "Spanish" },
					code => new LanguagesPopup.Language { languageID = "ID_LANGUAGE_" + code.ToUpperInvariant(), languageCode = code });
			}));
		SceneManager.sceneClasses["RuneBoostPopupScene"] = typeof(RuneBoostPopup);
	}

	/// <summary>The live event's parts of the scenes: its button on the ride and the map, the warning
	/// near its end, the hero menu's background, and the event map with its theme: a camera and
	/// canvas, the path of the event's stages, the player's current and best stage avatars, the
	/// friends' avatars.</summary>
	static void EventScenes()
	{
		Add("Battle", Content<EventButtonSpawner>(s => s.mode = EventButtonSpawner.Mode.Ride),
			Content<EndingEventIndicatorTriggerer>(t => t.placement = EndingEventIndicatorTriggerer.Placement.Battle),
			Content<HeroMenuEventBgSpawner>());
		Add("Map", Content<EventButtonSpawner>(s => s.mode = EventButtonSpawner.Mode.Map),
			Content<EndingEventIndicatorTriggerer>(t => t.placement = EndingEventIndicatorTriggerer.Placement.Map));
		Add(SceneDirector.eventMapSceneName, Content<EventMap>(m => m.gameObject.AddComponent<NamedObject>().id = "MainEventMap"),
			Content<EndingEventIndicatorTriggerer>(t => t.placement = EndingEventIndicatorTriggerer.Placement.EventMap));
		Add(EventSettings.mapThemeSceneName, Content<Camera>(null, "UICamera"),
			CanvasOf("UICamera"),
			Content<MapPathPart>(p =>
			{
				p.stageCount = 200;
				p.pathCurve = p.gameObject.AddComponent<BezierCurve>();
				p.pathCurve.points = new[] { Vector3.zero, new Vector3(0, 1000, 0), new Vector3(0, 2000, 0), new Vector3(0, 3000, 0) };
			}),
			Content<MapPath>(), Content<EventMapPlayerAvatar>(null, "CurrentStageAvatar"),
			Content<EventMapPlayerAvatar>(a => a.mode = EventMapPlayerAvatar.Mode.MaxStage, "MaxStageAvatar"),
			// A friend's avatar marks the friend's best stage of the event.
			Content<EventMapFriendAvatarManager>(m => (m.friendAvatarPrefab = SceneManager.Prefab(typeof(EventMapPlayerAvatar)).GetComponent<EventMapPlayerAvatar>()).mode = EventMapPlayerAvatar.Mode.MaxStage),
			Content<EventMapTheme>(t =>
			{
				t.uiCanvases = t.GetComponentsInChildren<Canvas>(true);
				EventMapPlayerAvatar[] avatars = t.GetComponentsInChildren<EventMapPlayerAvatar>(true);
				t.localPlayerAvatar = avatars[0];
				t.localPlayerMaxStageAvatar = avatars[1];
			}));
	}

	/// <summary>The battle scene's quest panel and its tutorial; the gems of the beginner bonus, a few
	/// more than the first quest's.</summary>
	static void QuestScenes()
	{
		Add("Battle", Content<QuestPanel>(null, "QuestPanel"), Content<QuestTutorial>(null, "QuestTutorial"));
		Add("BeginnerBonusPopup", Content<BeginnerBonusPopup>(popup => popup.gemAmount = 25));
	}

	/// <summary>The world map: its camera, the path, along it the locations of the map location
	/// sheet, each with its node (each a box that a tap hits), and the king, all moved by the scroller; the player's avatar, the touch drag,
	/// a location's friends list, the theme, the scroll followers, the path's particles, the reset
	/// animator and the sounds.</summary>
	static void MapScenes()
	{
		// Stage s of the path lies at x = 2 (s - 1), and each location of the sheet at its first stage.
		Add("Map",
			// The map's camera shows the focus (the world's origin) at the middle of the screen.
			Content<Camera>(c => { c.tag = "MainCamera"; c.transform.position = new Vector3(-540, -960, 0); }, "MapCamera"),
			Content<MapUI>(),
			Content<MapPath>(null, "World"),
			Content<MapPathPart>(p =>
			{
				p.stageCount = 90;
				p.pathCurve = p.gameObject.AddComponent<BezierCurve>();
				p.pathCurve.points = new[] { Vector3.zero, new Vector3(178f / 3, 0, 0), new Vector3(356f / 3, 0, 0), new Vector3(178, 0, 0) };
			}, "World/PathPart"));
		foreach (MapLocationId id in Enum.GetValues(typeof(MapLocationId)))
		{
			Add("Map",
				Content<MapLocation>(l =>
				{
					l.mapLocationId = id;
					l.transform.localPosition = new Vector3(2 * (l.Stats.startStage - 1), 0, 0);
					l.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(16, 16);
				}, "World/" + id),
				Content<MapLocationNode>(n => { n.mapLocation = n.GetComponentInParent<MapLocation>(); n.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(16, 16); }, "World/" + id + "/Node"));
		}
		Add("Map",
			Content<MapKingLocator>(k => k.locations = new[] { new MapKingLocator.KingLocation { transform = k.transform } }, "World/KingLocator"),
			Content<MapKing>(null, "World/King"),
			Content<MapLocationPathNode>(null, "World/KingPathNode"),
			Content<MapPlayerAvatarController>(null, "World/Avatar"),
			Content<MapScroller>(s => { s.mapTransform = s.transform.root.Find("World"); s.mapScrollAnimationCurve = AnimationCurve.Linear(0, 0, 1, 1); }),
			Content<MapLocationManager>(),
			Content<MapTouchDragController>(),
			Content<MapLocationFriendsList>(),
			Content<MapThemeManager>(),
			Content<MapScrollFollower>(),
			// The magnet holds the map while an animation enables it.
			Content<MapScrollMagnet>(m => m.enabled = false),
			Content<MapPathParticleHandler>(),
			Content<MapSceneAnimator>(),
			Content<MapSoundEmitter>(e => e.possibleSounds = new[] { ScriptableObject.CreateInstance<AudioClipWithProperties>() }),
			Content<MapSoundAnimationEmitter>());
		// The battle of a location's last stage: its teams stand at the encounters' own offsets.
		Add("Battle", Content<BattleScene>(scene => scene.enemyPositionOffsets = new Transform[0]));
	}

	/// <summary>The battle's heroes, powers and boss fights: the counters, the boss's indicators, the
	/// punch and uber blitz buttons, the powers' effects and the tutorials that wait for them; the
	/// hero slots stand side by side along the bottom of the screen, each a box that a touch can
	/// begin on to drag it up.</summary>
	static void BattleHeroesAndPowers()
	{
		Add("Battle",
			Content<BigNumCoinCounter>(), Content<MiteCounterUI>(), Content<ResourceUI>(), Content<StageCounterUI>(),
			Content<ItemCounter>(counter => counter.countedItemId = ItemId.Bomb), Content<HeroCounterText>(), Content<FrenzyDamageText>(),
			Content<BossDifficultyIndicator>(), Content<BossEncounterIndicator>(), Content<BossFailIndicator>(), Content<BossTimerUI>(), Content<BossWinIndicator>(),
			Content<PunchButton>(), Content<BackToMainRideButton>(), Content<UberBlitzTrigger>(), Content<UberBlitzIndicator>(), Content<MultiplierUpgradeIndicator>(),
			// The purple power's fireball and the red power's huge attack effect, prefabs whose clips fire their events.
			Content<FireballSpawner>(s => s.fireballPrefab = SceneManager.Prefab(typeof(Fireball))), Content<ThunderCloudEffect>(), Content<TapFrenzyEffect>(),
			Content<MeteorbPowerEffectHandler>(h => h.thunderblastEffect = SceneManager.Prefab(typeof(HugeAttackEffect))),
			Content<TiredOfTappingPopupTrigger>(), Content<BombsTutorial>(), Content<GrindEncounterExitTutorial>(), Content<UberBlitzTutorial>(),
			Content<BattleScene>(scene =>
			{
				foreach (HeroSlot slot in scene.GetComponentsInChildren<HeroSlot>(true))
				{
					slot.gameObject.layer = LayerMask.NameToLayer("HeroSlot");
					slot.transform.position = new Vector3(108 + 216 * (int)slot.powerColor, 150, 0);
					slot.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(216, 300);
				}
			}));
		foreach (PowerColor color in Enum.GetValues(typeof(PowerColor)))
		{
			Add("Battle", Content<HeroColorTeamDamageText>(text => text.powerColor = color, "HeroSlot" + color + "/HeroColorTeamDamageText"));
		}
	}

	static void Add(string sceneName, params SceneContent[] contents)
	{
		if (!SceneManager.sceneContents.TryGetValue(sceneName, out List<SceneContent> list))
		{
			SceneManager.sceneContents[sceneName] = list = new List<SceneContent>();
		}
		list.AddRange(contents);
	}

	/// <summary>A canvas drawn for the camera on the scene's object of that name.</summary>
	static SceneContent CanvasOf(string cameraObjectName)
	{
		return Content<Canvas>(canvas => canvas.worldCamera = canvas.transform.parent.Find(cameraObjectName).GetComponent<Camera>());
	}

	/// <summary>A component of the game's type T, with the values that the scene gives it.</summary>
	static SceneContent Content<T>(Action<T> setup = null, string objectName = null) where T : Component
	{
		return new SceneContent(typeof(T), setup == null ? null : c => setup((T)c), objectName);
	}
}

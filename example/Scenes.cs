// The host's part: what the scenes' files would hold, which are not here. Per scene name, the game
// components that the scene holds beside its class, each on its own child object, with the few
// field values that only the scene could give; the engine stand-in makes them when the scene loads.
using System;
using System.Collections.Generic;
using Game;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
	public static void Register()
	{
		// The intro scene is its clip, which fires its events through a NamedAnimationEvent.
		SceneManager.sceneClasses["Intro"] = typeof(NamedAnimationEvent);
		SceneManager.sceneContents.Clear();

		// Each popup's scene holds its root canvas.
		foreach (Type type in typeof(PopupBase).Assembly.GetTypes())
		{
			if (typeof(PopupBase).IsAssignableFrom(type) && !type.IsAbstract) { Add(type.Name, new SceneContent(typeof(Canvas))); }
		}
		Battle();
		// The tutorial overlay's holes: the copies that it makes for more targets are of the second.
		Add("Vignette", Content<Vignette>(vignette => vignette.holeRectTransforms = new List<RectTransform>
		{
			(RectTransform)new GameObject("Hole0").transform, (RectTransform)new GameObject("Hole1").transform,
		}.ConvertAll(hole => { hole.SetParent(vignette.transform, false); return hole; })));
		MapScenes();
	}

	/// <summary>The battle: the UI camera, a hero slot of each color with its purchase UI, the tap
	/// skill's upgrade, the speech bubble with its visuals, and the intro tutorial's targets.</summary>
	static void Battle()
	{
		Add("Battle",
			Content<MainUICamera>(camera => camera.gameObject.AddComponent<Camera>()),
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

	/// <summary>The world map: the path, along it the locations of the map location sheet, each
	/// with its node, and the king, all moved by the scroller; the player's avatar, the touch drag,
	/// a location's friends list, the theme, the scroll followers, the path's particles, the reset
	/// animator and the sounds.</summary>
	static void MapScenes()
	{
		// Stage s of the path lies at x = 2 (s - 1): the sheet's three locations of 25 stages.
		Add("Map",
			Content<MapUI>(),
			Content<MapPath>(null, "World"),
			Content<MapPathPart>(p =>
			{
				p.stageCount = 75;
				p.pathCurve = p.gameObject.AddComponent<BezierCurve>();
				p.pathCurve.points = new[] { Vector3.zero, new Vector3(148f / 3, 0, 0), new Vector3(296f / 3, 0, 0), new Vector3(148, 0, 0) };
			}, "World/PathPart"));
		foreach (MapLocationId id in Enum.GetValues(typeof(MapLocationId)))
		{
			Add("Map",
				Content<MapLocation>(l => { l.mapLocationId = id; l.transform.localPosition = new Vector3(50 * (int)id, 0, 0); }, "World/" + id),
				Content<MapLocationNode>(n => n.mapLocation = n.GetComponentInParent<MapLocation>(), "World/" + id + "/Node"));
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

	static void Add(string sceneName, params SceneContent[] contents)
	{
		if (!SceneManager.sceneContents.TryGetValue(sceneName, out List<SceneContent> list))
		{
			SceneManager.sceneContents[sceneName] = list = new List<SceneContent>();
		}
		list.AddRange(contents);
	}

	/// <summary>A component of the game's type T, with the values that the scene gives it.</summary>
	static SceneContent Content<T>(Action<T> setup = null, string objectName = null) where T : Component
	{
		return new SceneContent(typeof(T), setup == null ? null : c => setup((T)c), objectName);
	}
}

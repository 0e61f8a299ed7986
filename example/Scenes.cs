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
		EventScenes();
	}

	/// <summary>The live event's parts of the scenes: its button on the ride and the map, the warning
	/// near its end, the hero menu's background, and the event map with its theme: a camera and
	/// canvas, the path of the event's stages, the player's current and best stage avatars, the
	/// friends' avatars.</summary>
	static void EventScenes()
	{
		// The battle's enemy places, as many as the event's encounters have enemies (five).
		Add("Battle", Content<BattleScene>(b => b.enemyPositionOffsets = Array.ConvertAll(new int[5], i => new GameObject("EnemyPosition").transform)),
			Content<EventButtonSpawner>(s => s.mode = EventButtonSpawner.Mode.Ride),
			Content<EndingEventIndicatorTriggerer>(t => t.placement = EndingEventIndicatorTriggerer.Placement.Battle),
			Content<HeroMenuEventBgSpawner>());
		Add("Map", Content<EventButtonSpawner>(s => s.mode = EventButtonSpawner.Mode.Map),
			Content<EndingEventIndicatorTriggerer>(t => t.placement = EndingEventIndicatorTriggerer.Placement.Map));
		Add(SceneDirector.eventMapSceneName, Content<EventMap>(m => m.gameObject.AddComponent<NamedObject>().id = "MainEventMap"),
			Content<EndingEventIndicatorTriggerer>(t => t.placement = EndingEventIndicatorTriggerer.Placement.EventMap));
		Add(EventSettings.mapThemeSceneName, Content<Camera>(null, "UICamera"),
			Content<Canvas>(c => c.worldCamera = c.transform.root.GetComponentInChildren<Camera>(true), "Canvas"),
			Content<MapPathPart>(p =>
			{
				p.stageCount = 200;
				p.pathCurve = p.gameObject.AddComponent<BezierCurve>();
				p.pathCurve.points = new[] { Vector3.zero, new Vector3(0, 1000, 0), new Vector3(0, 2000, 0), new Vector3(0, 3000, 0) };
			}),
			Content<MapPath>(), Content<EventMapPlayerAvatar>(null, "CurrentStageAvatar"),
			Content<EventMapPlayerAvatar>(a => a.mode = EventMapPlayerAvatar.Mode.MaxStage, "MaxStageAvatar"),
			Content<EventMapFriendAvatarManager>(),
			Content<EventMapTheme>(t =>
			{
				t.uiCanvases = t.GetComponentsInChildren<Canvas>(true);
				EventMapPlayerAvatar[] avatars = t.GetComponentsInChildren<EventMapPlayerAvatar>(true);
				t.localPlayerAvatar = avatars[0];
				t.localPlayerMaxStageAvatar = avatars[1];
			}));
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

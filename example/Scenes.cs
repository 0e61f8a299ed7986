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
		QuestScenes();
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
			Content<SpeechBubbleVisual>(null, "SpeechBubble/purple"));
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

	/// <summary>The battle scene's quest panel and its tutorial; the gems of the beginner bonus, a few
	/// more than the first quest's. Their popups' scenes have their own camera, which the popup turns
	/// off for the shared UI camera.</summary>
	static void QuestScenes()
	{
		Add("Battle", Content<QuestPanel>(null, "QuestPanel"), Content<QuestTutorial>(null, "QuestTutorial"));
		Add("BeginnerBonusPopup", Content<BeginnerBonusPopup>(popup => popup.gemAmount = 25));
		foreach (string popup in new[] { "QuestsPopup", "BeginnerBonusPopup" })
		{
			Add(popup, Content<Camera>(camera => camera.GetComponentInParent<Canvas>().worldCamera = camera, "Canvas/Camera"));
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

	/// <summary>A component of the game's type T, with the values that the scene gives it.</summary>
	static SceneContent Content<T>(Action<T> setup = null, string objectName = null) where T : Component
	{
		return new SceneContent(typeof(T), setup == null ? null : c => setup((T)c), objectName);
	}
}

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

		// Each popup's scene holds its root canvas.
		foreach (Type type in typeof(PopupBase).Assembly.GetTypes())
		{
			if (typeof(PopupBase).IsAssignableFrom(type) && !type.IsAbstract) { Add(type.Name, new SceneContent(typeof(Canvas))); }
		}
		HeroMenuScenes();
	}

	/// <summary>The hero menu: its scroll area of three screens (the relics with their slot purchase
	/// button and the stats panel, the heroes over the event's background, the color powers with a
	/// tab for each color); the relic popup's upgrade button; in the battle, the button that opens
	/// the menu, the ark's button, and the tutorials of the first world reset, of each color power's
	/// activation (on its color's hero slot) and of the gems; the ark's info panel.</summary>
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
			Content<ArtifactStatsPanel>(p =>
			{
				p.contentRootObject = new GameObject("Content");
				p.contentRootObject.transform.SetParent(p.transform, false);
			}, relics + "/Stats"),
			Content<StatsPanelHeader>(null, relics + "/Stats/Header"),
			Content<StatsMaxStageCell>(null, relics + "/Stats/Content/MaxStage"),
			Content<StatsCounterCell>(c => c.counterId = "Resets", relics + "/Stats/Content/Resets"),
			Content<StatsCounterCell>(c => c.counterId = "QuestsCompleted", relics + "/Stats/Content/Quests"),
			Content<StatsAttributeCell>(c => c.effectedParameter = EffectedParameter.AllDamage, relics + "/Stats/Content/AllDamage"),
			Content<StatsColorDamageAttributeCell>(null, relics + "/Stats/Content/GreenDamage"),
			Content<HeroMenuEventBgSpawner>(null, "HeroMenuScrollArea/Heroes"),
			Content<ArkPowersPanel>(null, "HeroMenuScrollArea/ColorPowers"),
			Content<ArkPowerUICellContainer>(c => c.cellPrefab = SceneManager.Prefab(typeof(ArkPowerUICell)), "HeroMenuScrollArea/ColorPowers/Cells"));
		Add("ArtifactItemPopup", Content<NamedObject>(n => n.id = "ArtifactItemUpgradeButton", "ArtifactItemUpgradeButton"));

		Add("Battle",
			Content<FiendsButton>(f => f.gameObject.AddComponent<Button>(), "FiendsButton"),
			Content<FirstWorldResetTutorial>(t =>
			{
				t.heroMenuButtonRoot = t.transform.root.Find("FiendsButton").gameObject;
				t.heroMenuButton = t.heroMenuButtonRoot.GetComponent<Button>();
			}),
			Content<GemUsageTutorial>(),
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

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
		ShopScenes();
	}

	/// <summary>The battle's bomb and social buttons; the shop, languages, social and rune boost popups.</summary>
	static void ShopScenes()
	{
		Add("Battle", Content<BombSpawner>(), Content<BombButton>(), Content<SocialServiceButton>(), Content<GrindSpotCrossPromoButton>(),
			Content<MultiplierActivationWatcher>());
		// The shop's gold offer, as the scene's cell holds it.
		Add("ShopPopup", Content<GoldShopUICell>(c =>
		{
			c.amountText = c.gameObject.AddComponent<UnityEngine.UI.Text>();
			c.SetContent(new ShopSettings.CurrencyOffer { iapId = "gold_pack", amount = 100 }, "ShopPopup");
		}));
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

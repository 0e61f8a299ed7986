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
		QuestScenes();
	}

	/// <summary>The battle scene's quest panel and its tutorial; the gems of the beginner bonus, a few
	/// more than the first quest's.</summary>
	static void QuestScenes()
	{
		Add("Battle", Content<QuestPanel>(null, "QuestPanel"), Content<QuestTutorial>(null, "QuestTutorial"));
		Add("BeginnerBonusPopup", Content<BeginnerBonusPopup>(popup => popup.gemAmount = 25));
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

using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
	/// <summary>
	/// A map location's own intro, a scene played over the ride until its animation names its end
	/// ("CutsceneEnd"); then the scene goes and onFinished gets true.
	/// </summary>
	public class RideIntroCutscene
	{
		public class CutsceneInfo
		{
			public string sceneName;
			public LocationEnterData.LocationCutscene cutsceneData;
			public Action<bool> onFinished;
		}

		public static void TryShowCutscene(CutsceneInfo info)
		{
			Action<string> onNamedEvent = null;
			onNamedEvent = delegate (string eventName)
			{
				if (eventName == "CutsceneEnd")
				{
					NamedAnimationEvent.onNamedEvent -= onNamedEvent;
					SceneManager.UnloadScene(info.sceneName);
					info.onFinished(true);
				}
			};
			NamedAnimationEvent.onNamedEvent += onNamedEvent;
			SceneLoader.Instance().LoadAsyncAdditive(info.sceneName);
		}
	}
}

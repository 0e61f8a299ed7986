using System;
using System.Collections;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Moves the game between its main scenes, the battle on the ride, the map and the event
	/// map, through SceneLoader. A cloud transition first covers the screen (onAnimationShown),
	/// then loads the scene (onDone).
	/// </summary>
	public class SceneDirector : MonoBehaviour
	{
		public static readonly string battleSceneName = "Battle";
		public static readonly string mapSceneName = "Map";
		public static readonly string eventMapSceneName = "EventMap";

		/// <summary>
		/// Seconds that the clouds take to cover the screen.
		/// </summary>
		static readonly float cloudCoverDuration = 0.5f;

		public static Action onLoadMapWithCloudTransition;

		static SceneDirector instance;

		/// <summary>
		/// Created on first use and kept across scene loads.
		/// </summary>
		public static SceneDirector Instance()
		{
			if (instance == null)
			{
				instance = new GameObject("SceneDirector").AddComponent<SceneDirector>();
				DontDestroyOnLoad(instance);
			}
			return instance;
		}

		public void LoadBattleScene(Action onDone = null)
		{
			LoadScene(battleSceneName, onDone);
		}

		public void LoadBattleSceneWithCloudTransition(Action onAnimationShown = null, Action onDone = null)
		{
			StartCoroutine(CloudTransitionRoutine(battleSceneName, onAnimationShown, onDone));
		}

		/// <summary>
		/// Loads the battle scene anew, under clouds, so the battle starts over.
		/// </summary>
		public void ReloadBattleScene(Action onAnimationShown, Action onDone)
		{
			LoadBattleSceneWithCloudTransition(onAnimationShown, onDone);
		}

		public void LoadMapSceneWithCloudTransition(Action onAnimationShown = null, Action onDone = null)
		{
			if (onLoadMapWithCloudTransition != null)
			{
				onLoadMapWithCloudTransition();
			}
			StartCoroutine(CloudTransitionRoutine(mapSceneName, onAnimationShown, onDone));
		}

		/// <summary>
		/// Enters the current event: once its map has loaded, the event mode plays the event and the
		/// map's theme scene loads.
		/// </summary>
		public void LoadEventMapSceneWithCloudTransition()
		{
			StartCoroutine(CloudTransitionRoutine(eventMapSceneName, null, () =>
			{
				LocalPlayer.data.modes.ActivateMode(GameModeId.Event, LocalPlayer.data.events.CurrentEvent.EventTypeName);
				EventMap.LoadThemeScene(null);
			}));
		}

		IEnumerator CloudTransitionRoutine(string sceneName, Action onAnimationShown, Action onDone)
		{
			yield return new WaitForSeconds(cloudCoverDuration);
			if (onAnimationShown != null)
			{
				onAnimationShown();
			}
			LoadScene(sceneName, onDone);
		}

		void LoadScene(string sceneName, Action onDone)
		{
			SceneLoader.Instance().LoadAsync(sceneName, (bool success) =>
			{
				if (success && onDone != null)
				{
					onDone();
				}
			});
		}
	}
}

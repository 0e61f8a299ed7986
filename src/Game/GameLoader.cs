using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The game's start, run by the engine from the first scene. It loads the player's save, tells
	/// the game when it is opened and closed, saves when it is closed, and runs the player's data
	/// every frame.
	/// </summary>
	public class GameLoader : MonoBehaviour
	{
		public delegate void GameOpenedDelegate(bool wasInBackground);
		public delegate void GameClosedDelegate(bool isPausing);

		public static event GameOpenedDelegate onGameOpened;
		public static event GameClosedDelegate onGameClosed;
		public static event Action<float> onLateUpdate;

		static readonly string saveID_closeTime = "GameLoaderCloseTime";

		/// <summary>
		/// When the game was last closed, read from the device save at the start; MinValue when it
		/// has never been closed.
		/// </summary>
		static DateTime closeTime = DateTime.MinValue;
		static Serializer deviceSave;

		bool isPaused;
		float sessionStartTime;

		/// <summary>
		/// The time from the last closing of the game until now; zero when it has never been closed.
		/// </summary>
		public static TimeSpan GetTimeSinceClosing()
		{
			return closeTime == DateTime.MinValue ? TimeSpan.Zero : DateTime.UtcNow - closeTime;
		}

		void Awake()
		{
			DontDestroyOnLoad(gameObject);
			deviceSave = new Serializer(new PlayerPrefsSerializationStream(), "device");
			closeTime = deviceSave.Get<DateTime>(saveID_closeTime, DateTime.MinValue);

			if (SheetDataIndex.Instance() == null)
			{
				Debug.LogError("GameLoader: no sheet data '" + SheetDataIndex.resourceAssetName + "'");
				return;
			}
			LocalPlayer.Load();
			sessionStartTime = Time.realtimeSinceStartup;
			Debug.Log("GameLoader: save loaded, " + FormatTimeSinceClosing());
			// The time since closing pays the active mode's offline treasure, as a resume does.
			LocalPlayer.data.modes.GenerateActiveModeTreasureAfterAllSystemsReloaded(false, GetTimeSinceClosing().TotalSeconds);
			Open(false);
		}

		/// <summary>
		/// Hands over to the first scene of the game: the map when the player is to pick a location
		/// there, the battle otherwise.
		/// </summary>
		void Start()
		{
			if (LocalPlayer.ShouldLaunchGameFromMapScene(LocalPlayer.data))
			{
				SceneDirector.Instance().LoadMapSceneWithCloudTransition();
			}
			else
			{
				SceneDirector.Instance().LoadBattleScene();
			}
		}

		void Update()
		{
			LocalPlayer.data.Update(Time.deltaTime);
		}

		void LateUpdate()
		{
			if (onLateUpdate != null)
			{
				onLateUpdate(Time.deltaTime);
			}
		}

		void OnApplicationPause(bool pause)
		{
			if (pause == isPaused)
			{
				return;
			}
			isPaused = pause;
			if (pause)
			{
				Close(true);
			}
			else
			{
				double offlineSeconds = GetTimeSinceClosing().TotalSeconds;
				LocalPlayer.data.ReloadOnGameResume(true, offlineSeconds);
				sessionStartTime = Time.realtimeSinceStartup;
				Open(true);
			}
		}

		void OnApplicationQuit()
		{
			Close(false);
		}

		void Open(bool wasInBackground)
		{
			Debug.Log("GameLoader: game opened" + (wasInBackground ? " from the background, " + FormatTimeSinceClosing() : "")
				+ "; stage " + LocalPlayer.data.progress.stageNumber + ", coins " + Big.FormatShort(LocalPlayer.data.funds.coins.Get()));
			if (onGameOpened != null)
			{
				onGameOpened(wasInBackground);
			}
		}

		/// <summary>
		/// Saves the player's data and the time of closing.
		/// </summary>
		void Close(bool isPausing)
		{
			if (onGameClosed != null)
			{
				onGameClosed(isPausing);
			}
			LocalPlayer.data.SuspendOnGameClose(Time.realtimeSinceStartup - sessionStartTime);
			closeTime = DateTime.UtcNow;
			deviceSave.Set<DateTime>(saveID_closeTime, closeTime);
			deviceSave.Save();
			Debug.Log("GameLoader: game closed" + (isPausing ? " to the background" : "") + ", save written");
		}

		static string FormatTimeSinceClosing()
		{
			return closeTime == DateTime.MinValue ? "never closed before" : "closed " + GetTimeSinceClosing().TotalSeconds.ToString("0.0") + " s ago";
		}
	}
}

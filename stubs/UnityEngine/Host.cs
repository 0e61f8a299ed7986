// Headless stand-in of the game engine: the engine's player loop, driven by the host program.
// Not an engine class: the host (the example, the tests) calls Frame to run one frame, Pause,
// Focus and Quit to send the application messages, and Reset to start from an empty world.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		static readonly List<Behaviour> live = new List<Behaviour>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static string dataFolder = Path.Combine(Path.GetTempPath(), "game-data");
		internal static readonly List<Action> endOfFrame = new List<Action>();

		/// <summary>The folder of persistentDataPath, temporaryCachePath and PlayerPrefs.</summary>
		public static string DataFolder
		{
			get { Directory.CreateDirectory(dataFolder); return dataFolder; }
			set { dataFolder = value; PlayerPrefs.Unload(); }
		}

		internal static void Register(Behaviour b) { if (!live.Contains(b)) { live.Add(b); } }
		internal static void Unregister(Behaviour b) { live.Remove(b); }
		internal static void ScheduleDestroy(Object obj, float when) { pendingDestroys.Add(new KeyValuePair<Object, float>(obj, when)); }

		/// <summary>Runs one frame of the given length: Start, Update, coroutines, LateUpdate, end of
		/// frame, then the destroys that are due.</summary>
		public static void Frame(float deltaTime)
		{
			Time.Advance(deltaTime);
			Input.BeginFrame();
			SceneManagement.SceneManager.ProcessPending();
			foreach (MonoBehaviour m in Snapshot())
			{
				if (!m.started && m.isActiveAndEnabled) { m.RunStart(); }
			}
			foreach (MonoBehaviour m in Snapshot())
			{
				if (m.started && m.isActiveAndEnabled) { m.Send("Update"); }
			}
			foreach (MonoBehaviour m in Snapshot())
			{
				if (!m.isDestroyed) { m.StepInvokes(); m.StepCoroutines(); }
			}
			foreach (MonoBehaviour m in Snapshot())
			{
				if (m.started && m.isActiveAndEnabled) { m.Send("LateUpdate"); }
			}
			foreach (MonoBehaviour m in Snapshot())
			{
				if (!m.isDestroyed) { m.StepEndOfFrame(); }
			}
			foreach (Action a in endOfFrame.ToArray()) { a(); }
			endOfFrame.Clear();
			foreach (KeyValuePair<Object, float> pair in pendingDestroys.ToArray())
			{
				if (pair.Value <= Time.time) { pendingDestroys.Remove(pair); Object.DestroyNow(pair.Key); }
			}
		}

		/// <summary>Runs frames of the given length for the given time; none while the app is paused.</summary>
		public static void Run(float seconds, float deltaTime = 1f / 30f)
		{
			// An app in the background runs no frames.
			if (paused) { return; }
			for (float t = 0f; t < seconds; t += deltaTime) { Frame(deltaTime); }
		}

		static List<MonoBehaviour> Snapshot()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Behaviour b in live)
			{
				if (b is MonoBehaviour m && !m.isDestroyed) { list.Add(m); }
			}
			return list;
		}

		static void SendAll(string message, object argument)
		{
			foreach (MonoBehaviour m in Snapshot())
			{
				if (!m.isDestroyed) { m.CallMessage(message, argument); }
			}
		}

		static bool paused;

		public static void Pause(bool paused) { Host.paused = paused; SendAll("OnApplicationPause", paused); }

		/// <summary>Fires an animation event, as a playing clip does at its time: the named function
		/// of every live component that has it is called with the event's argument. The scenes'
		/// clips are not here, so the host fires what they would.</summary>
		public static void SendAnimationEvent(string functionName, object argument)
		{
			SendAnimationEvent(null, functionName, argument);
		}

		/// <summary>Fires an animation event at the one object whose animator plays the clip, as the
		/// engine does: the named function of each of its live components that has it (of every
		/// object's, when the target is null).</summary>
		public static void SendAnimationEvent(GameObject target, string functionName, object argument)
		{
			foreach (MonoBehaviour m in Snapshot())
			{
				if (((object)target == null || m.gameObject == target) && m.isActiveAndEnabled && m.HasMessage(functionName)) { m.CallMessage(functionName, argument); }
			}
		}
		public static void Quit()
		{
			SendAll("OnApplicationQuit", null);
			PlayerPrefs.Save();
		}

		/// <summary>Destroys every object and starts the clock again, as a fresh start of the engine.</summary>
		public static void Reset()
		{
			// What the objects make as they go (a helper's runner for a later call) goes too.
			for (int pass = 0; pass < 3 && GameObject.all.Count > 0; pass++)
			{
				foreach (GameObject go in GameObject.all.ToArray())
				{
					if (go.transform.parent == null) { go.DestroyTree(); }
				}
			}
			GameObject.all.Clear();
			live.Clear();
			pendingDestroys.Clear();
			endOfFrame.Clear();
			paused = false;
			Time.Reset();
			Input.Reset();
			SceneManagement.SceneManager.Reset();
			PlayerPrefs.Unload();
			Seriously.Framework.Save.Close();
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static int frameCount { get; private set; }
		/// <summary>Follows the frames that the host runs, so that a run can be repeated.</summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		internal static float levelLoadTime;

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset()
		{
			frameCount = 0;
			deltaTime = unscaledDeltaTime = time = unscaledTime = levelLoadTime = 0f;
			timeScale = 1f;
		}
	}
}

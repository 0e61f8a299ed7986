using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Every test starts from an empty engine world with its own data folder, as a fresh start of
	/// the program would.
	/// </summary>
	public abstract class EngineTest : IDisposable
	{
		protected readonly string dataFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

		protected EngineTest()
		{
			ForgetPreviousRun();
			Host.DataFolder = dataFolder;
		}

		/// <summary>
		/// A fresh engine, and the game's static events forget the objects of the run before (its
		/// save parts, components and their closures), as a new process of the program would have
		/// none; what the classes themselves subscribed stays.
		/// </summary>
		static void ForgetPreviousRun()
		{
			Host.Reset();
			// A new process has no friends list yet.
			LocalPlayer.friends.friendsList.Clear();
			typeof(PlayerFriendsList).GetField("hasFriendProfiles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(LocalPlayer.friends, false);
			foreach (Type type in typeof(GameLoader).Assembly.GetTypes())
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!typeof(Delegate).IsAssignableFrom(field.FieldType) || field.IsLiteral || type.ContainsGenericParameters) { continue; }
					Delegate kept = null;
					foreach (Delegate handler in ((Delegate)field.GetValue(null))?.GetInvocationList() ?? new Delegate[0])
					{
						if (handler.Target == null || handler.Target.GetType().Name == "<>c") { kept = Delegate.Combine(kept, handler); }
					}
					field.SetValue(null, kept);
				}
			}
		}

		/// <summary>
		/// Starts the game as the example does (the scenes' content, the imported sheet data, the
		/// first scene: GameLoader, which loads the save in its Awake) and runs the first frame.
		/// </summary>
		protected static SaveData StartGame()
		{
			UnityEngine.Random.InitState(1);
			Program.Start();
			Host.Frame(1f / 30f);
			return LocalPlayer.data;
		}

		/// <summary>
		/// The battle as the start reaches it: the intro's clip is not here, so its end is sent as
		/// the clip would send it; the player dismisses the first speech bubble.
		/// </summary>
		protected static SaveData StartBattle()
		{
			SaveData data = StartGame();
			Host.Run(0.5f, 1f / 30f);
			Host.SendAnimationEvent("OnNamedAnimationEvent", "IntroEnd");
			Host.Run(1.5f, 1f / 30f);
			Program.Press("SpeechBubble", "OnSpeechBubblePressed", null);
			Host.Run(0.5f, 1f / 30f);
			return data;
		}

		/// <summary>
		/// A second start of the program on the same data folder: a fresh engine, the saves read
		/// again from their files, then the same start.
		/// </summary>
		protected static SaveData StartAgain()
		{
			ForgetPreviousRun();
			return StartGame();
		}

		public virtual void Dispose()
		{
			Host.Reset();
			if (Directory.Exists(dataFolder)) { Directory.Delete(dataFolder, true); }
		}
	}
}

using System;
using System.IO;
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
			Host.Reset();
			Host.DataFolder = dataFolder;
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
		/// A second start of the program on the same data folder: a fresh engine, the saves read
		/// again from their files, then the same start.
		/// </summary>
		protected static SaveData StartAgain()
		{
			Host.Reset();
			return StartGame();
		}

		public virtual void Dispose()
		{
			Host.Reset();
			if (Directory.Exists(dataFolder)) { Directory.Delete(dataFolder, true); }
		}
	}
}

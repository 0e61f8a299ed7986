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

		public virtual void Dispose()
		{
			Host.Reset();
			if (Directory.Exists(dataFolder)) { Directory.Delete(dataFolder, true); }
		}
	}
}

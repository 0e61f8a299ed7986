/*
 * Checks SceneLoader's queueing over host frames. A single load is refused while another is
 * pending, and the refused callback runs at once with false. Additive loads queue and complete in
 * the order they were asked for. A single load drops the additive loads still queued, and the
 * scene loaded before it does not remain loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SceneLoaderTests : EngineTest
	{
		[Fact]
		public void SingleLoadWhileAnotherIsPendingIsRefused()
		{
			SceneLoader loader = SceneLoader.Instance();
			List<string> done = new List<string>();

			Assert.True(loader.LoadAsync("First", ok => done.Add("First " + ok)));
			Assert.False(loader.LoadAsync("Second", ok => done.Add("Second " + ok)));
			// The refusal reports before any frame has run; First's callback has not fired yet.
			Assert.Equal(new[] { "Second False" }, done);

			Host.Frame(0.1f);
			Host.Frame(0.1f);
			// Two frames of 0.1 s are enough for First to finish with true.
			Assert.Equal(new[] { "Second False", "First True" }, done);
			Assert.True(SceneLoader.IsSceneLoaded("First"));
			Assert.False(SceneLoader.IsSceneLoaded("Second"));
		}

		[Fact]
		public void AdditiveLoadsQueueAndRunInOrder()
		{
			SceneLoader loader = SceneLoader.Instance();
			List<string> done = new List<string>();

			loader.LoadAsyncAdditive("A", ok => done.Add("A"));
			loader.LoadAsyncAdditive("B", ok => done.Add("B"));
			loader.LoadAsyncAdditive("C", ok => done.Add("C"));
			// Right after queueing, B is not loaded.
			Assert.False(SceneLoader.IsSceneLoaded("B"));

			for (int i = 0; i < 10; i++) { Host.Frame(0.1f); }
			Assert.Equal(new[] { "A", "B", "C" }, done);
			Assert.True(SceneLoader.IsSceneLoaded("A") && SceneLoader.IsSceneLoaded("B") && SceneLoader.IsSceneLoaded("C"));
		}

		[Fact]
		public void SingleLoadDropsQueuedAdditiveLoads()
		{
			SceneLoader loader = SceneLoader.Instance();
			List<string> done = new List<string>();

			loader.LoadAsyncAdditive("A", ok => done.Add("A"));
			loader.LoadAsyncAdditive("B", ok => done.Add("B"));
			loader.LoadAsync("Main", ok => done.Add("Main " + ok));

			for (int i = 0; i < 10; i++) { Host.Frame(0.1f); }
			// A completed before Main took over, while B's callback never ran. Once Main is
			// loaded, neither A nor B is loaded.
			Assert.Equal(new[] { "A", "Main True" }, done);
			Assert.False(SceneLoader.IsSceneLoaded("B"));
			Assert.False(SceneLoader.IsSceneLoaded("A"));
			Assert.True(SceneLoader.IsSceneLoaded("Main"));
		}
	}
}

using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The battle's heroes, powers, bombs and chests, from the start as a player reaches them.
	/// </summary>
	public class BattlePowersTests : EngineTest
	{
		const float frame = 1f / 30f;

		/// <summary>The battle of a player past the first run's tutorial, at the given stage.</summary>
		static SaveData StartBattle(int stageNumber = 1)
		{
			SaveData data = StartGame();
			data.tutorials.SetShown(TutorialId.Intro);
			for (int i = 1; i < stageNumber; i++) { data.progress.AdvanceStage(); }
			Host.Run(0.5f, frame);
			Host.SendAnimationEvent("OnNamedAnimationEvent", "IntroEnd");
			Host.Run(1.5f, frame);
			return data;
		}

		static void Tap()
		{
			Input.Tap(new Vector2(540, 900));
			Host.Frame(frame);
			Host.Frame(frame);
		}

		[Fact]
		public void TheChestOfLocksOfAStageOpensWithATapForEachLockAndTheStageGoesOn()
		{
			SaveData data = StartBattle(19);
			Encounter chest = StageLoader.Instance().GetCurrentEncounter();
			Assert.IsType<ChestEncounter>(chest);
			Assert.True(data.battleState.IsPaused);
			Tap();
			Assert.Same(chest, StageLoader.Instance().GetCurrentEncounter());
			Tap();
			Assert.False(data.battleState.IsPaused);
			Host.Run(1f, frame);
			Assert.IsNotType<ChestEncounter>(StageLoader.Instance().GetCurrentEncounter());
			Assert.Equal(19, data.progress.stageNumber);
		}
	}
}

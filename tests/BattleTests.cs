using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The battle as the start reaches it: the intro's clip is not here, so its end is sent as the
	/// clip would send it; the player dismisses the first speech bubble, then taps.
	/// </summary>
	public class BattleTests : EngineTest
	{
		const float frame = 1f / 30f;

		/// <summary>Taps until the condition holds, at most the given number of taps.</summary>
		static bool TapUntil(Func<bool> condition, int maxTaps)
		{
			for (int i = 0; i < maxTaps && !condition(); i++)
			{
				Input.Tap(new Vector2(540, 900));
				Host.Frame(frame);
				Host.Frame(frame);
			}
			return condition();
		}

		[Fact]
		public void ATapTakesItsDamageAndAKillDropsCoins()
		{
			SaveData data = StartBattle();
			Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
			double health = encounter.GetHealth();
			double tapDamage = data.attacks.GetFullTapDamage();

			Input.Tap(new Vector2(540, 900));
			Host.Frame(frame);
			Assert.Equal(health - tapDamage, encounter.GetHealth());

			Assert.True(TapUntil(() => encounter.GetHealth() <= 0, 50));
			Host.Run(3f, frame);
			Assert.True(data.funds.coins.Get() > 0);
		}

		[Fact]
		public void ABoughtHeroAttacksOnItsOwn()
		{
			SaveData data = StartBattle();
			Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
			double health = encounter.GetHealth();
			Host.Run(2f, frame);
			Assert.Equal(health, encounter.GetHealth());

			data.funds.coins.Add(5);
			Assert.True(data.heroes.BuyHero(HeroType.GetById("TEMPER"), false));
			Host.Run(2f, frame);
			Assert.True(encounter.GetHealth() < health);
		}

		[Fact]
		public void WhilePausedNoFramesRunAndTheBattleWaitsUntilResumed()
		{
			SaveData data = StartBattle();
			data.funds.coins.Add(5);
			Assert.True(data.heroes.BuyHero(HeroType.GetById("TEMPER"), false));
			Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
			double health = encounter.GetHealth();
			int frames = Time.frameCount;

			Host.Pause(true);
			Host.Run(60f, frame);
			Assert.Equal(frames, Time.frameCount);
			Assert.Equal(health, encounter.GetHealth());
			Host.Pause(false);
			Host.Run(2f, frame);
			Assert.True(encounter.GetHealth() < health);
		}

		[Fact]
		public void BeatingTheLastEncounterOfAStageAdvancesToTheNext()
		{
			SaveData data = StartBattle();
			Assert.Equal(1, data.progress.stageNumber);
			Assert.True(TapUntil(() => data.progress.stageNumber == 2, 400));
			Assert.Equal(StagePart.PartType.Normal, StageLoader.Instance().CurrentStagePartType);
			// The counter's bar runs to the next king, on stage 10: stage 2 is 1 of its 9 steps.
			StageCounterUI stageCounter = UnityEngine.Object.FindObjectOfType<StageCounterUI>();
			Assert.Equal("10", stageCounter.targetStageNumberText.text);
			Assert.Equal(1f / 9f, stageCounter.stageProgressSlider.value, 3);
		}

		[Fact]
		public void ABossNotBeatenInTimeSendsTheStageBackToItsGrind()
		{
			SaveData data = StartBattle();
			Assert.True(TapUntil(() => StageLoader.Instance().GetCurrentEncounter() != null && StageLoader.Instance().GetCurrentEncounter().IsBoss, 100));

			Host.Run(60f, frame);
			Assert.Equal(StagePart.PartType.Grind, StageLoader.Instance().CurrentStagePartType);
			Assert.Equal(1, data.progress.stageNumber);
		}
	}
}

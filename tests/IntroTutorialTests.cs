using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The first run as a new player plays it from the start: the intro's end, the speech bubble,
	/// taps, and the presses of the battle's buttons that the tutorial waits for.
	/// </summary>
	public class IntroTutorialTests : EngineTest
	{
		const float frame = 1f / 30f;

		static void TapUntil(Func<bool> condition, int maxTaps)
		{
			for (int i = 0; i < maxTaps && !condition(); i++)
			{
				Input.Tap(new Vector2(540, 900));
				Host.Run(0.1f, frame);
			}
			Assert.True(condition());
		}

		static void PressUntil(string target, Func<bool> condition)
		{
			TapUntil(() => { Program.Press(target, "OnBuyButtonPressed", null); Host.Run(0.5f, frame); return condition(); }, 400);
		}

		[Fact]
		public void TheIntroLeadsThroughTheUpgradesAndTheFirstHeroAndASecondStartPlaysOn()
		{
			SaveData data = StartGame();
			Host.Run(0.5f, frame);
			Host.SendAnimationEvent("OnNamedAnimationEvent", "IntroEnd");
			Host.Run(1.5f, frame);
			Assert.True(data.tutorialFunnel.HasBeenShown(TutorialFunnelId.S010_Intro));
			Program.Press("SpeechBubble", "OnSpeechBubblePressed", null);
			Host.Run(0.5f, frame);
			Assert.True(data.tutorialFunnel.HasBeenShown(TutorialFunnelId.S020_Start));

			// With no coins the upgrade is refused.
			Program.Press("TapSkillUpgradeUI", "OnBuyButtonPressed", null);
			Assert.Equal(1, data.attacks.tapSkill.Level);

			TapUntil(() => data.tutorialFunnel.HasBeenShown(TutorialFunnelId.S030_ZoomOut), 400);
			PressUntil("TapSkillUpgradeUI", () => data.tutorialFunnel.HasBeenShown(TutorialFunnelId.S050_SlapUpgrade2));
			PressUntil("HeroPurchaseSlotUI", () => data.heroes.HasHero("TEMPER"));
			PressUntil("HeroPurchaseSlotUI", () => data.tutorials.HasBeenShown(TutorialId.Intro));
			Assert.Equal(2, data.heroes.GetHeroById("TEMPER").LinearLevel);

			double coins = StartAgain().funds.coins.Get();
			Host.Run(1f, frame);
			TapUntil(() => LocalPlayer.data.funds.coins.Get() > coins, 200);
		}
	}
}

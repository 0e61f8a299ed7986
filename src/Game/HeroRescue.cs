/*
 * A hero reward for a rescue encounter. Winning the rescue grants the hero, and starting it shows
 * a slug speech bubble that depends on the hero. Its encounter needs 6 taps' worth of health and
 * accepts tap damage.
 */
namespace Game
{
	using System;

	public class HeroRescue : Rescue
	{
		public static System.Action<RescueEventData> onHeroRescued;

		private static readonly string[] speechLocIds = { "ID_RESCUE_BOX_SPEECH_1", "ID_RESCUE_BOX_SPEECH_2" };

		public class RescueEventData
		{
			public HeroRescue heroRescue;
			public bool wasBlitzed;
		}

		public HeroType heroType { get; private set; }
		public bool isFirstTime { get; private set; }

		public HeroRescue(HeroType heroType)
		{
			this.heroType = heroType;
			isFirstTime = true;
		}

		public override void GiveRescue(bool wasBlitzed, RescueEncounter.RewardChoice rewardChoice)
		{
			// isFirstTime is read before BuyHero, so it reflects whether the hero was owned before
			// this rescue. With no hero type it stays true.
			isFirstTime = true;
			if (heroType != null)
			{
				isFirstTime = !LocalPlayer.data.heroes.HasOwnedHero(heroType);
				LocalPlayer.data.heroes.BuyHero(heroType, true);
			}
			if (onHeroRescued != null)
			{
				onHeroRescued(new RescueEventData() { heroRescue = this, wasBlitzed = wasBlitzed });
			}
		}


		public override int GetRequiredTapsToRescue()
		{
			// RescueEncounter multiplies this tap count by the full tap damage to get its health.
			return 6;
		}

		public override void StartEncounter()
		{
			// Blitz mode doesn't do the slug popup stuff
			if (StageLoader.Instance().IsInBlitzMode)
			{
				return;
			}

			// Speech text alternates by the hero's position in the settings list. Example:
			// position 3 gives 3 % 2 = 1, the second id. A hero not found in the list uses the
			// first id.
			int speechBubbleIx = 0;
			if (heroType != null)
			{	
				HeroType[] heroTypes = HeroSettings.Instance().heroTypes;
				for (int i = 0; i < heroTypes.Length; ++i)
				{
					if (heroType == heroTypes[i])
					{
						speechBubbleIx = i;
						break;
					}
				}
			}

			string locId = speechLocIds[speechBubbleIx % speechLocIds.Length];

			SpeechBubble.ShowGenericMessage(new SpeechBubble.SpeechBubbleMessage(false, SpeechBubble.ID_Slug, null, locId));
		}

		public override EncounterId GetEncounterId()
		{
			return EncounterId.TemperRescue;
		}

		public override bool ShouldAllowDamage()
		{
			return true;
		}

		public override bool IsGacha()
		{
			return false;
		}

		private bool IsTemperEncounter()
		{
			return heroType.id == "TEMPER";
		}

		public override bool CanAutomaticallyBlitzThrough()
		{
			return true;
		}
	}
}

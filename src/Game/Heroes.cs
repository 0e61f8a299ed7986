using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// The heroes that a game mode's player owns, one Hero per HeroId. A hero joins the team when
	/// it is bought (for coins) or rescued (free), levels up for coins, and leaves the team at a
	/// journey reset, staying owned.
	/// </summary>
	public class Heroes : SaveBase, IGameModeSavePart
	{
		public class HeroBuyEventArgs
		{
			public Hero hero;
		}

		public static Action<HeroBuyEventArgs> onHeroBought;

		private SerializableEnumKeyDictionary<HeroId, Hero> heroes;

		public Heroes(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			heroes = new SerializableEnumKeyDictionary<HeroId, Hero>(saveSerializer, GetDictionarySaveIDPrefix());
			heroes.onKvpSetInternally += OnHeroSaveKvpSetInternally;
		}

		protected virtual string GetDictionarySaveIDPrefix()
		{
			return "Heroes";
		}

		void IGameModeSavePart.JourneyReset()
		{
			foreach (Hero hero in heroes.Values)
			{
				hero.Leave();
			}
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		private void OnHeroSaveKvpSetInternally(HeroId id, Hero hero)
		{
			hero.InitLoaded(id);
		}

		public Hero GetHeroById(string heroId)
		{
			HeroId id;
			Hero hero;
			return Enum.TryParse(heroId, out id) && heroes.TryGetValue(id, out hero) ? hero : null;
		}

		/// <summary>
		/// Every owned hero, in HeroId order, in the team or not.
		/// </summary>
		public List<Hero> GetHeroList()
		{
			List<Hero> list = new List<Hero>();
			foreach (HeroId id in Enum.GetValues(typeof(HeroId)))
			{
				if (heroes.ContainsKey(id))
				{
					list.Add(heroes[id]);
				}
			}
			return list;
		}

		/// <summary>
		/// The tap skill (TAPSKILL), which the upgrade quests name as their hero, is always had.
		/// </summary>
		public bool HasHero(string heroId)
		{
			Hero hero = GetHeroById(heroId);
			return heroId == HeroId.TAPSKILL.ToString() || hero != null && hero.IsInActiveTeam;
		}

		public bool HasHero(HeroType heroType)
		{
			return heroType != null && HasHero(heroType.id);
		}

		/// <summary>
		/// Owned at any time, also when out of the team since a journey reset.
		/// </summary>
		public bool HasOwnedHero(HeroType heroType)
		{
			return heroType != null && GetHeroById(heroType.id) != null;
		}

		/// <summary>
		/// Takes the hero into the team at level 1, for its base cost unless free. False when it is
		/// in the team already or the coins are short.
		/// </summary>
		public bool BuyHero(HeroType heroType, bool isFree)
		{
			HeroId id = (HeroId)Enum.Parse(typeof(HeroId), heroType.id);
			Hero hero = GetHeroById(heroType.id) ?? new Hero(id);
			if (hero.IsInActiveTeam || (!isFree && !parent.funds.coins.Consume(hero.levelData.UpgradeCost)))
			{
				return false;
			}

			heroes[id] = hero;
			hero.Join();
			SaveAndApply();

			if (onHeroBought != null)
			{
				onHeroBought(new HeroBuyEventArgs() { hero = hero });
			}
			return true;
		}

		/// <summary>
		/// One level up for the hero's upgrade cost. False when it cannot level or the coins are
		/// short.
		/// </summary>
		public bool UpgradeHero(Hero hero)
		{
			if (!hero.CanUpgradeLevel() || !parent.funds.coins.Consume(hero.levelData.UpgradeCost))
			{
				return false;
			}

			hero.UpgradeLevel();
			SaveAndApply();
			return true;
		}

		/// <summary>
		/// The lowest cost of buying a hero that is not in the team, owned before or not;
		/// double.MaxValue when every hero is in it.
		/// </summary>
		public double GetCheapestNewHeroCost()
		{
			double cheapest = double.MaxValue;
			foreach (HeroType heroType in HeroSettings.Instance().heroTypes)
			{
				if (!HasHero(heroType))
				{
					cheapest = Math.Min(cheapest, parent.funds.coins.RoundToMinCostUnitsOrZero(heroType.Stats.baseCost));
				}
			}
			return cheapest;
		}

		/// <summary>
		/// The battle slot of a color holds the team's last hero of that color in HeroId order; the
		/// others of the color fight with it.
		/// </summary>
		public Hero GetHeroInSlot(PowerColor powerColor)
		{
			Hero slotHero = null;
			foreach (Hero hero in GetHeroList())
			{
				if (hero.IsInActiveTeam && hero.Type.Stats.powerColor == powerColor)
				{
					slotHero = hero;
				}
			}
			return slotHero;
		}

		public bool IsHeroInSlot(Hero hero)
		{
			return hero != null && GetHeroInSlot(hero.Type.Stats.powerColor) == hero;
		}

		/// <summary>
		/// The damage of one attack of the color's whole team, before multipliers.
		/// </summary>
		public double GetColorTeamDamage(PowerColor powerColor)
		{
			double damage = 0;
			foreach (Hero hero in heroes.Values)
			{
				if (hero.IsInActiveTeam && hero.Type.Stats.powerColor == powerColor)
				{
					damage += hero.levelData.Damage;
				}
			}
			return damage;
		}

		public double GetColorTeamDamage(Hero hero)
		{
			return GetColorTeamDamage(hero.Type.Stats.powerColor);
		}

		/// <summary>
		/// The team's damage per second with every bonus that is on now: each color team attacks
		/// once per its color's cooldown.
		/// </summary>
		public double CalculateTotalDPS()
		{
			return CalculateColorTeamsDPS() * parent.abilityAccumulator.AllDamageMultiplier;
		}

		/// <summary>
		/// The team's damage per second with the lasting bonuses only.
		/// </summary>
		public double CalculateTotalPassiveDPS()
		{
			return CalculateColorTeamsDPS() * parent.abilityAccumulator.GetPassiveMultiplier(EffectedParameter.AllDamage);
		}

		double CalculateColorTeamsDPS()
		{
			double dps = 0;
			foreach (PowerColor powerColor in Enum.GetValues(typeof(PowerColor)))
			{
				AbilityAccumulator.ColorAbility colorAbility = parent.abilityAccumulator.GetColorAbility(powerColor);
				dps += GetColorTeamDamage(powerColor) * colorAbility.damageMultiplier / colorAbility.cooldownDuration;
			}
			return dps;
		}

		/// <summary>
		/// The coins that the team's passive damage earns in the given days on the current stage:
		/// the encounters it defeats times the coins of each.
		/// </summary>
		public double CalculateTimeWarpMites(BalancingValues balancing, int days)
		{
			int stageNumber = StageDefinition.Current.StageNumber;
			double health = balancing.CalculateEncounterHealth(stageNumber);
			double encounters = CalculateTotalPassiveDPS() * TimeSpan.FromDays(days).TotalSeconds / health;
			return Math.Ceiling(encounters * balancing.CalculateLootCoins(stageNumber, false, health) * parent.abilityAccumulator.MitesDropMultiplier);
		}

		public override void Save()
		{
			heroes.Save();
		}

		public override void Load()
		{
			heroes.Load();
		}

		public override void Reset()
		{
			heroes.Reset();
		}
	}
}

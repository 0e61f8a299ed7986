/*
 * Turns taps, hero hits, ability effects and per-frame hero DPS into damage on the current
 * encounter, and owns the saved TapSkill. Manual and automatic taps go through Tap, which rolls
 * criticals and hands an Attack to DoAttack, where static events pass it on. Each frame, Update
 * refreshes tap damage and ability flags, then deals continuous DPS and batches thunder damage. A
 * huge attack is queued when its ability activates, started from Update or OnEncounterStarted, and
 * dealt in chunks on each animation damage event. While Tap2Mite is active, tap, hero, fireball,
 * huge attack, hazard and thunder damage also raise mite rewards.
 */
namespace Game
{
	using System;
	using UnityEngine;

	public class Attacks : SaveBase, IGameModeSavePart, IUpdateable
	{
		public static Action<Attack> onAttack;
		public static Action<Hero> onHeroAttack;
		public static Action onCriticalTap;
		public static Action onHugeAttackStarted;
		public static Action<Attack> onTapAttack;
		public static Action<double, Vector2?> onTap2MiteAttack;
		public static Action<double> onThunderDamageDealt;

		/// <summary>
		/// State of the single queued huge attack, including its remaining damage, whether it has
		/// started, whether Update should retry it, and how many damage events have hit.
		/// </summary>
		public class HugeAttack
		{
			public ActiveAbility ability;
			public double damage;
			public bool hasShotFirstLoad;
			public bool shouldActivateOnUpdate;
			public bool waitingForDamage;
			public int explosionCount;
		}

		/// <summary>
		/// Read once from Balancing in the constructor.
		/// </summary>
		private double criticalDamageMultiplier;
		private HugeAttack queuedHugeAttack;
		/// <summary>
		/// Seconds accumulated toward the next auto tap; any remainder carries over between frames.
		/// </summary>
		private float autoTapTimer;
		/// <summary>
		/// Thunder damage collected while the ability runs, then released as one hit.
		/// </summary>
		private double thunderDamageAccumulator;
		private float thunderDamageTimer;

		public bool IsTap2MiteOn { get; private set; }

		public bool IsThunderOn { get; private set; }

		public TapSkill tapSkill { get; private set; }

		public Attacks(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			criticalDamageMultiplier = Balancing.Current.criticalDamageMultiplier;

			queuedHugeAttack = null;
			autoTapTimer = 0;
			IsTap2MiteOn = false;
			tapSkill = new TapSkill();
		}

		void IGameModeSavePart.JourneyReset()
		{
			// A journey reset starts tap upgrades over with a fresh TapSkill.
			tapSkill = new TapSkill();
		}

		void IGameModeSavePart.PostJourneyReset()
		{
			// Doesn't need to reset.
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
			// Doesn't need to do anything.
		}

		protected virtual string GetTapSkillSaveId()
		{
			return "tapSkill";
		}

		protected override void RegisterEvents() { }

		protected override void UnregisterEvents() { }

		/// <summary>
		/// These handlers are attached through the active-game-mode hooks; RegisterEvents attaches
		/// nothing.
		/// </summary>
		protected override void RegisterActiveGameModeEvents()
		{
			ActiveAbility.onActivated += OnAbilityActivated;
			Encounter.onStarted += OnEncounterStarted;
			Fireball.onFireballHitTarget += OnFireballHitTarget;
			HugeAttackEffect.onAnimationDamageEventTriggered += OnHugeAttackDamageEventTriggered;
			Encounter.onHazardDamageDealt += OnHazardDamageDealt;
		}

		protected override void UnregisterActiveGameModeEvents()
		{
			ActiveAbility.onActivated -= OnAbilityActivated;
			Encounter.onStarted -= OnEncounterStarted;
			Fireball.onFireballHitTarget -= OnFireballHitTarget;
			HugeAttackEffect.onAnimationDamageEventTriggered -= OnHugeAttackDamageEventTriggered;
			Encounter.onHazardDamageDealt -= OnHazardDamageDealt;
		}

		public void Make(Attack attack)
		{
			DoAttack(attack);
		}

		public void MakeHeroAttack(Hero hero)
		{
			// Heroes outside the active team neither raise onHeroAttack nor produce mites; the
			// mite amount is based on the hero's color team damage.
			if (hero != null && hero.IsInActiveTeam)
			{
				if (onHeroAttack != null)
				{
					onHeroAttack(hero);
				}

				if (IsTap2MiteOn)
				{
					MakeTap2MiteAttack(parent.heroes.GetColorTeamDamage(hero));
				}
			}
		}

		/// <summary>
		/// The tap counts in statistics even while paused, because Tap itself does nothing when
		/// damage can't be dealt.
		/// </summary>
		public void MakeTapAttack(Vector2 screenPosition)
		{
			Tap(1, false, screenPosition);

			parent.statistics.AddTap();
		}

		/// <summary>
		/// Mites = ceil(damage × Tap2Mite effect × mite drop multiplier × coin storm multiplier);
		/// 100 damage with a combined factor of 0.05 gives 5, and any positive fraction rounds up
		/// to at least 1.
		/// </summary>
		private void MakeTap2MiteAttack(double damage, Vector2? screenPosition = null)
		{
			var aa = parent.abilityAccumulator;
			var tap2MiteAbility = aa.GetActiveAbility(AbilityId.Tap2Mite);

			var magicMiteAmount = (double)tap2MiteAbility.GetAdditiveEffect() * (double)aa.MitesDropMultiplier *
								  aa.GetCurrentMultiplier(EffectedParameter.CoinStormEffectiveness);
			var mites = Math.Ceiling(damage * magicMiteAmount);

			if (onTap2MiteAttack != null)
			{
				onTap2MiteAttack(mites, screenPosition);
			}
		}

		/// <summary>
		/// All due auto taps are merged into one attack: 3 taps with an AutoTapBoost damage factor
		/// of 2 give a single attack at 6× tap damage.
		/// </summary>
		private void MakeAutoTaps(int amount, double damageMultiplier)
		{
			if (amount > 0)
			{
				damageMultiplier *= amount;
				damageMultiplier *= parent.abilityAccumulator.GetAbilityBoosterEffect(AbilityId.AutoTapBoost, BoostParameter.Damage);

				Tap(damageMultiplier, true, null);
			}
		}

		private double GetFullCriticalDamageMultiplier()
		{
			return criticalDamageMultiplier;
		}

		/// <summary>
		/// Damage is TapDamageWithActiveBonuses times the multiplier, then times the critical
		/// multiplier if the roll succeeds. Auto taps are marked as color power attacks, so
		/// DoAttack scales them further, but mites use the damage from before that scaling.
		/// </summary>
		private void Tap(double damageMultiplier, bool isAutoTap, Vector2? screenPosition)
		{
			if (parent.battleState.CanDoDamage)
			{
				var totalDamage = tapSkill.TapDamageWithActiveBonuses;
				totalDamage *= damageMultiplier;

				var isNextCritical = IsNextAttackCritical();
				if (isNextCritical)
				{
					totalDamage *= GetFullCriticalDamageMultiplier();
				}

				var attack = new Attack() {
					damage = totalDamage,
					type = isAutoTap ? Attack.Type.AutoTap : Attack.Type.Tap,
					screenPosition = screenPosition.HasValue ? screenPosition.Value : Vector2.zero,
					isCritical = isNextCritical,
					isColorPowerAttack = isAutoTap
				};
				DoAttack(attack);

				if (isNextCritical && onCriticalTap != null)
				{
					onCriticalTap();
				}

				if (IsTap2MiteOn)
				{
					MakeTap2MiteAttack(totalDamage, screenPosition);
				}
			}
		}

		/// <summary>
		/// The CriticalTapChance multiplier minus 1 is the probability: 1.15 gives 15%, and 1 gives
		/// none, since Random.value is never below 0.
		/// </summary>
		private bool IsNextAttackCritical()
		{
			var criticalChance = parent.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.CriticalTapChance) - 1;
			return UnityEngine.Random.value < criticalChance;
		}

		/// <summary>
		/// Nothing happens unless onAttack has a subscriber, so tap DPS tracking and onTapAttack
		/// depend on it too. Color power scaling is applied before the tap DPS is recorded, and
		/// non-tap attacks are dropped while the battle allows only taps.
		/// </summary>
		private void DoAttack(Attack attack)
		{
			if (attack != null && onAttack != null)
			{
				if (attack.isColorPowerAttack)
				{
					attack.damage *= parent.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.ColorPowerDamage);
				}

				if (attack.IsTap)
				{
					tapSkill.AddToApproximateCurrentTapDPS(attack.damage);

					if (onTapAttack != null)
					{
						onTapAttack(attack);
					}
				}

				if (attack.IsTap || !parent.battleState.hasOnlyTapAttacks)
				{
					if (onAttack != null)
					{
						onAttack(attack);
					}
				}
			}
		}

		public double GetFullTapDamage()
		{
			return tapSkill.TapDamageWithActiveBonuses;
		}

		/// <summary>
		/// The interval is 1 / the AutoTapBoost effect: an effect of 4 gives 0.25 s, so a timer of
		/// 0.6 fires 2 taps and keeps 0.1. The timer advances by Time.deltaTime, not by dt.
		/// </summary>
		private void UpdateAutoTaps(float dt)
		{
			var autoTapBoost = parent.abilityAccumulator.GetActiveAbility(AbilityId.AutoTapBoost);
			if (autoTapBoost != null && autoTapBoost.IsActive(false))
			{
				var taps = 1 / autoTapBoost.GetAdditiveEffect();

				autoTapTimer += Time.deltaTime;
				if (autoTapTimer > taps)
				{
					var tapsDone = Mathf.FloorToInt(autoTapTimer / taps);
					autoTapTimer -= taps * tapsDone;
					MakeAutoTaps(tapsDone, 1);
				}
			}
		}

		/// <summary>
		/// The damage is fixed at activation as total passive DPS times the ability's effect; a new
		/// activation replaces any huge attack still queued.
		/// </summary>
		private void OnAbilityActivated(ActiveAbility ability)
		{
			if (ability.stats.effectedParameter == EffectedParameter.HugeAttack)
			{
				var totalDamage = parent.heroes.CalculateTotalPassiveDPS();
				var multiplier = ability.GetAdditiveEffect();
				totalDamage *= multiplier;

				var hugeAttack = new HugeAttack();
				hugeAttack.ability = ability;
				hugeAttack.damage = totalDamage;
				hugeAttack.hasShotFirstLoad = false;
				hugeAttack.shouldActivateOnUpdate = false;
				hugeAttack.waitingForDamage = false;
				hugeAttack.explosionCount = 0;

				queuedHugeAttack = hugeAttack;
			}
		}

		/// <summary>
		/// Fireball damage is total passive DPS times the Fireball ability's extra parameter, dealt
		/// as a color power attack.
		/// </summary>
		private void OnFireballHitTarget(Fireball fireball)
		{
			var fireBallMultiplier = parent.abilityAccumulator.GetActiveAbility(AbilityId.Fireball).stats.GetExtraAbilityParam();
			var fireballDamage = parent.heroes.CalculateTotalPassiveDPS() * fireBallMultiplier;
			Make(new Attack(fireballDamage, Attack.Type.Normal, true));

			if (IsTap2MiteOn)
			{
				MakeTap2MiteAttack(fireballDamage);
			}
		}

		/// <summary>
		/// If damage can't be dealt now, shouldActivateOnUpdate makes Update restart the attack
		/// later. Otherwise the encounter reports how much it took, and only that amount is
		/// subtracted, so the rest carries into the next event.
		/// </summary>
		private void OnHugeAttackDamageEventTriggered(HugeAttackEffect hugeAttackEffect)
		{
			if (queuedHugeAttack == null)
			{
				return;
			}

			if (CanStartHugeAttackAnimation())
			{
				var encounter = StageLoader.Instance().GetCurrentEncounter();
				if (encounter != null)
				{
					var appliedDamage = encounter.DoHugeAttackDamage(queuedHugeAttack.damage);
					queuedHugeAttack.damage -= appliedDamage;
					StageLoader.LogHit("Huge attack", appliedDamage, encounter);

					if (IsTap2MiteOn)
					{
						MakeTap2MiteAttack(appliedDamage);
					}
				}
				queuedHugeAttack.waitingForDamage = false;
				queuedHugeAttack.shouldActivateOnUpdate = false;
			}
			else
			{
				queuedHugeAttack.waitingForDamage = false;
				queuedHugeAttack.shouldActivateOnUpdate = true;
			}

			if (queuedHugeAttack != null)
			{
				// Every event counts as an explosion, even one that dealt no damage. Running out
				// of damage, or reaching the Slugmageddon ability's extra parameter, ends the
				// attack and sends its ability to cooldown.
				queuedHugeAttack.explosionCount++;

				if (queuedHugeAttack.damage <= 0 || queuedHugeAttack.explosionCount >= parent.abilityAccumulator.GetActiveAbility(AbilityId.Slugmageddon).stats.GetExtraAbilityParam())
				{
					// No more damage to activate.
					queuedHugeAttack.ability.SkipToCooldown();
					queuedHugeAttack = null;
				}
			}
		}

		private void OnEncounterStarted(Encounter encounter)
		{
			if (queuedHugeAttack != null && parent.battleState.CanDoDamage && StageLoader.Instance().CanDoEncounterDamage() )
			{
				ActivateHugeAttack();
			}
		}

		private bool CanStartHugeAttackAnimation()
		{
			// A rescue encounter never lets a huge attack start.
			return (queuedHugeAttack != null && parent.battleState.CanDoDamage && StageLoader.Instance().CanDoEncounterDamage() && !StageLoader.Instance().GetCurrentEncounter().IsRescue());
		}

		private void ActivateHugeAttack()
		{
			// Already starting.
			if (queuedHugeAttack.waitingForDamage || !CanStartHugeAttackAnimation())
			{
				return;
			}

			if (onHugeAttackStarted != null)
			{
				onHugeAttackStarted();
			}

			queuedHugeAttack.hasShotFirstLoad = true;
			queuedHugeAttack.waitingForDamage = true;
		}

		public void UpgradeTapSkill()
		{
			tapSkill.Upgrade();
		}

		private void OnHazardDamageDealt(double damage)
		{
			if (IsTap2MiteOn)
			{
				MakeTap2MiteAttack(damage);
			}
		}

		public SlapStrength GetCurrentRelativeSlapStrength(BalancingValues balancing)
		{
			// Ratio of tap damage to the stage's encounter health: above 0.1 is Slaptastic, above
			// 0.01 Good, above 0.003 Okay, and anything else Weak; 50 against 1000 health gives
			// 0.05, which is Good.
			var relativeDamage = tapSkill.TapDamageWithActiveBonuses / balancing.CalculateEncounterHealth(StageDefinition.Current.StageNumber);

			if (relativeDamage > 0.1)
			{
				return SlapStrength.Slaptastic;
			}
			else if (relativeDamage > 0.01)
			{
				return SlapStrength.Good;
			}
			else if (relativeDamage > 0.003)
			{
				return SlapStrength.Okay;
			}
			else
			{
				return SlapStrength.Weak;
			}
		}

		public override void Save()
		{
			saveSerializer.Set(GetTapSkillSaveId(), tapSkill);
		}

		public override void Load()
		{
			// A missing save entry falls back to a fresh TapSkill, so tapSkill is never left null
			// after Load.
			tapSkill = saveSerializer.Get(GetTapSkillSaveId(), (TapSkill)null);
			if (tapSkill == null)
			{
				tapSkill = new TapSkill();
			}
		}

		public override void Reset()
		{
			saveSerializer.Delete<TapSkill>(GetTapSkillSaveId());
			tapSkill = new TapSkill();
		}

		public void Update(float dt)
		{
			// Tap damage and ability flags are refreshed first, so taps, mites and thunder in this
			// frame use current values.
			tapSkill.UpdateTapDamage(parent.abilityAccumulator);

			IsTap2MiteOn = parent.abilityAccumulator.GetActiveAbility(AbilityId.Tap2Mite).IsActive(false);

			var thunder = parent.abilityAccumulator.GetActiveAbility(AbilityId.Thunder);
			IsThunderOn = thunder.IsActive(false);

			if (queuedHugeAttack != null)
			{
				// Starts a huge attack that has never started, or retries one whose damage event
				// came while it couldn't deal damage.
				if (!queuedHugeAttack.hasShotFirstLoad || queuedHugeAttack.shouldActivateOnUpdate)
				{
					ActivateHugeAttack();
				}
			}

			UpdateAutoTaps(dt);

			var encounter = StageLoader.Instance().GetCurrentEncounter();
			if (parent.battleState.CanDoDamage && encounter != null)
			{
				var totalDPS = parent.heroes.CalculateTotalDPS();
				// Continuous damage scales with frame time: 200 DPS over 0.05 s deals 10.
				var finalDamage = totalDPS * dt;

				encounter.DoAttack(finalDamage, Attack.Type.Continuous);

				// Handle thunder.
				if (IsThunderOn)
				{
					// Thunder gathers passive DPS × its effect per second; both the timer and the
					// sum advance only while damage can be dealt and an encounter exists.
					thunderDamageAccumulator += parent.heroes.CalculateTotalPassiveDPS() * thunder.GetAdditiveEffect() * dt;
					thunderDamageTimer += dt;
				}

				// The held damage is released once the timer passes Thunder's extra parameter, or
				// as soon as thunder ends with damage still held; both values are then cleared.
				if (thunderDamageTimer > thunder.stats.GetExtraAbilityParam() || (!IsThunderOn && thunderDamageAccumulator > 0))
				{
					encounter.DoAttack(thunderDamageAccumulator, Attack.Type.Normal);

					if (IsTap2MiteOn)
					{
						MakeTap2MiteAttack(thunderDamageAccumulator);
					}

					if (onThunderDamageDealt != null)
					{
						onThunderDamageDealt(thunderDamageAccumulator);
					}

					thunderDamageAccumulator = 0;
					thunderDamageTimer = 0;
				}
			}
		}
	}
}

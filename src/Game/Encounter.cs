/*
 * Runs one battle encounter: a group of enemies that share one health pool, an optional boss
 * timer, and the loot dropped on a win. Init scales health and loot by ability multipliers and
 * builds the enemies. Spawn places and activates them, and Start begins the timer and the fight.
 * Damage arrives through DoAttack, Kill, bombs, hazards or huge attacks and spills across the
 * enemies in slot order. Enemy deaths and Update both call CheckEnemiesAlive, which wins once no
 * enemy lives. A finished boss timer, or fleeing a boss, first offers the last-chance bomb popup.
 * Outcomes go out through static events shared by every encounter.
 */
namespace Game
{
	using UnityEngine;

	using System.Collections.Generic;

	public class Encounter
	{
		/// <summary>
		/// When null, Init applies no special multipliers and builds zero enemies.
		/// </summary>
		protected EncounterStats stats = null;

		protected Enemy[] enemies;
		protected Loot loot;

		/// <summary>
		/// Total health after Init's multipliers. Hazard damage is a fraction of this value, not of
		/// current health.
		/// </summary>
		protected double encounterHealth;
		/// <summary>
		/// Sum of the enemies' own MaxHealth, rebuilt by ReInitHealths. Kill, bombs and huge
		/// attacks scale from it.
		/// </summary>
		protected double maxHealth;
		protected double lootMites;

		protected bool isActive = false;
		protected bool isStarted = false;
		protected bool isBoss = false;
		protected bool isOnAltPath = false;
		/// <summary>
		/// Zero for non-bosses, which makes MaxHealthPerDurationSecond divide by 1.
		/// </summary>
		protected double bossDuration = 0;

		protected int miteVisualMultiplier;

		public EncounterTimer timer { get; protected set; }

		/// <summary>
		/// Win sets this before it calls Deactivate, so overrides of Deactivate can tell a win from
		/// a flee or a loss.
		/// </summary>
		protected bool isWon = false;

		public bool wasBlitzed { get; protected set; }

		public List<InventoryItem> riggedItemDrops { get; protected set; }
		public StageStats stageStats { get; protected set; }

		public int encounterIndex { get; protected set; }

		/// <summary>
		/// Set when a last-chance bomb spawns. The countdown below starts at 10 and Update lowers
		/// it by dt. While the countdown is above zero, DealDamageToEnemies drops all damage not
		/// flagged as last-chance.
		/// </summary>
		protected bool isLastChanceBombSpawned = false;
		protected float lastChanceBombNoOtherDamageTimer = 0f;

		protected StagePart.PartType stagePartType;

		// Events
		public static System.Action<Encounter> onStarted; // Called when the encounter has started and its timer (if any) is running
		public static System.Action<Encounter> onWin; // All enemies were defeated
		public static System.Action<Encounter> onLose; // Boss timer ended and enemy lived
		public static System.Action<Encounter> onFlee; // Player fleed battle by choice
		public static System.Action<Encounter> onDeactivated; // Any situation of deactivation, win, lose, flee etc.
		public static System.Action<double> onHazardDamageDealt; // Amount of damage from a hazard
		public static System.Action onLastChanceBombSpawned;

		public EncounterStats Stats { get { return stats; } }
		public double MaxHealth { get { return maxHealth; } }
		public bool IsActive { get { return isActive; } }
		public bool IsStarted { get { return isStarted; } }
		public bool IsBoss { get { return isBoss; } }
		public int MiteVisualMultiplier { get { return miteVisualMultiplier; } }

		public double MaxHealthPerDurationSecond
		{
			get
			{
				// Example: maxHealth 300 with bossDuration 30 gives 10. With a duration of 0 the
				// result is the full 300.
				return maxHealth / ((bossDuration > 0) ? bossDuration : 1);
			}
		}

		public bool CanDoDamage
		{
			get
			{
				// Both flags are needed because Spawn activates without starting, so enemies take
				// no routed damage until Start.
				return (isStarted && isActive);
			}
		}

		/// <summary>
		/// Spawn indexes this by enemy slot, so it needs at least as many entries as an encounter
		/// has enemies. Slot 0 is the center.
		/// </summary>
		protected static Vector3[] enemyPositionOffsets = new Vector3[]
		{
			Vector3.zero, // Center
			new Vector3(20, 0, 13),
			new Vector3(-20, 0, 11),
			new Vector3(35, 0, 23),
			new Vector3(-32, 0, 31),
		};

		public Vector2 RelativeSize
		{
			get
			{
				// Takes the maximum of each component separately across all enemies. An encounter
				// with no enemies yields zero.
				Vector2 maxOffsets = Vector2.zero;
				for (int i = 0; i < enemies.Length; i++)
				{
					maxOffsets.x = Mathf.Max(enemies[i].relativeSize.x, maxOffsets.x);
					maxOffsets.y = Mathf.Max(enemies[i].relativeSize.y, maxOffsets.y);
				}
				return maxOffsets;
			}
		}

		/// <summary>
		/// Lets subclasses compute their own health and duration before calling Init themselves.
		/// </summary>
		protected Encounter()
		{

		}

		public Encounter(EncounterStats encounterStats, StageStats stageStats, StagePart.PartType stagePartType, double health, double lootMites, bool isBoss, double bossBaseDuration, List<InventoryItem> riggedItemDrops, bool isOnAltPath, int encounterIndex)
		{
			// Ability effects lengthen or shorten the base boss time. Starting health phase 1
			// means enemies begin at full health.
			double bossDuration = isBoss ? LocalPlayer.data.abilityAccumulator.GetBossDuration(bossBaseDuration) : 0;
			Init(encounterStats, stageStats, stagePartType, health, 1, lootMites, isBoss, bossDuration, riggedItemDrops, isOnAltPath, encounterIndex);
		}

		protected void Init(EncounterStats encounterStats, StageStats stageStats, StagePart.PartType stagePartType, double health, double startHealthPhase, double lootMites, bool isBoss, double bossDuration, List<InventoryItem> riggedItemDrops, bool isOnAltPath, int encounterIndex)
		{
			this.encounterHealth = health;
			this.lootMites = lootMites;

			this.stats = encounterStats;
			this.stageStats = stageStats;
			this.stagePartType = stagePartType;

			isActive = false;

			this.isBoss = isBoss;
			this.isOnAltPath = isOnAltPath;
			this.encounterIndex = encounterIndex;
			this.bossDuration = bossDuration;

			timer = null;
			wasBlitzed = false;
			this.riggedItemDrops = riggedItemDrops;

			isWon = false;
			isLastChanceBombSpawned = false;

			// Example: health 1000, special health ×2 and ability multiplier ×1.5 give
			// encounterHealth 3000. Loot mites are scaled by the loot multiplier and also by the
			// same combined health multiplier.
			double specialHealthMult = 1;
			double specialLootMiteMult = 1;
			if (stats != null)
			{
				specialHealthMult *= stats.specialHealthMultiplier;
				specialLootMiteMult *= stats.specialLootMiteMultiplier;
			}

			EffectedParameter multId = this.isBoss
				? EffectedParameter.BossEnemyHealthMultiplier
				: EffectedParameter.NormalEnemyHealthMultiplier;
			double additionalHealthMult = LocalPlayer.data.abilityAccumulator.GetCurrentMultiplier(multId);

			specialHealthMult *= additionalHealthMult;

			encounterHealth *= specialHealthMult;
			this.lootMites *= specialLootMiteMult * specialHealthMult;

			if (stats != null && stats.isSpecial) {
				this.lootMites *= LocalPlayer.data.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.TreasureChance);
			}

			// Example: a loot multiplier of 2.6 rounds to 3, and a boss doubles that to 6. A
			// multiplier of 0.3 rounds to 0, which is raised to 1.
			miteVisualMultiplier = Mathf.Max(1, Mathf.RoundToInt((float)specialLootMiteMult));
			if (this.isBoss)
			{
				miteVisualMultiplier *= 2;
			}

			this.maxHealth = 0;

			int enemyCount = (stats != null ? stats.enemyCount : 0);
			// Health is split evenly and floored at 1. Example: 3000 over 3 enemies gives 1000
			// each. Zero enemies divide by 1 and create no enemies.
			double partialEnemyHealth = encounterHealth / Mathf.Max(enemyCount, 1);
			if (partialEnemyHealth < 1)
			{
				partialEnemyHealth = 1;
			}

			// Enemies can start partly damaged. A phase of 0.5 with 1000 per enemy starts each
			// enemy at 500 out of a maximum of 1000.
			double startEnemyHealth = (partialEnemyHealth * startHealthPhase);
			if (startEnemyHealth < 1)
			{
				startEnemyHealth = 1;
			}

			bool doesSpawnWithOrbstone = false;

			enemies = new Enemy[enemyCount];
			for (int i = 0; i < enemyCount; i++)
			{
				enemies[i] = new Enemy(EnemyType.GetById(stats.enemyId), this.stageStats, startEnemyHealth, partialEnemyHealth, this.isBoss, IsKing());
				enemies[i].hasOrbstoneVisual = doesSpawnWithOrbstone && (i == 0);
				maxHealth += enemies[i].MaxHealth;
			}

			if (this.isBoss)
			{
				// Only bosses get a timer. Update nulls it once it has finished, so the end is
				// handled once.
				timer = new EncounterTimer(this.bossDuration);
			}

			loot = new Loot() {
				miteCount = this.lootMites,
				miteVisualMultiplier = miteVisualMultiplier,
			};

			isActive = false;
			isStarted = false;
		}

		public virtual void Spawn(Transform parent)
		{
			// Timer and enemies are reset so the same encounter can be spawned again.
			if (timer != null)
			{
				timer.Reset();
			}

			Vector3[] offsets = enemyPositionOffsets;
			for (int i = 0; i < enemies.Length; i++)
			{
				enemies[i].Reset();
				enemies[i].Spawn(parent, offsets[i]);
			}

			// Spawn leaves the fight unstarted and only activates, which subscribes to enemy
			// deaths. Start must follow before damage counts.
			isStarted = false;
			Activate();
		}

		/// <summary>
		/// Static, so the offsets apply to every encounter. Positions are copied when this is
		/// called. Null or empty input keeps the current offsets.
		/// </summary>
		public static void SetEnemyPositionOffsets(Transform[] localPositionOffsets)
		{
			if (localPositionOffsets != null && localPositionOffsets.Length > 0)
			{
				enemyPositionOffsets = new Vector3[localPositionOffsets.Length];
				for (int i = 0; i < localPositionOffsets.Length; i++)
				{
					enemyPositionOffsets[i] = localPositionOffsets[i].localPosition;
				}
			}
		}

		/// <summary>
		/// Re-bases every enemy on a new per-enemy health and recomputes maxHealth from their
		/// results.
		/// </summary>
		protected void ReInitHealths(double enemyHealth)
		{
			this.maxHealth = 0;
			for (int i = 0; i < enemies.Length; i++)
			{
				enemies[i].ReInitHealth(enemyHealth);
				maxHealth += enemies[i].MaxHealth;
			}
		}

		public virtual bool IsKing()
		{
			return false;
		}

		public virtual bool IsRescue()
		{
			return false;
		}

		protected virtual void Activate()
		{
			// The guard prevents a second subscription to the static Enemy.onDeath, which would
			// run CheckEnemiesAlive twice per death.
			if (!isActive)
			{
				isActive = true;
				Enemy.onDeath += OnEnemyDeath; // Event to see when boss dies
			}
		}

		public virtual void Start()
		{
			isStarted = true;
			if (timer != null)
			{
				timer.Start();
				// If the battle is already paused, the timer starts paused too, so boss time does
				// not run during the pause.
				if (LocalPlayer.data.battleState.IsPaused)
				{
					timer.Pause();
				}
			}

			for (int i = 0; i < enemies.Length; i++)
			{
				enemies[i].StartEncounter();
			}

			if (onStarted != null)
			{
				onStarted(this);
			}
		}

		/// <summary>
		/// Ignored unless the fight is both started and active. Otherwise wasBlitzed stays false.
		/// </summary>
		public void BlitzThrough()
		{
			if (isStarted && isActive)
			{
				wasBlitzed = true;
				Kill();
			}
		}

		public void Kill()
		{
			// Twice max health plus one is well above the combined enemy health. It still passes
			// through DoDamage, so the CanDoDamage gate and the boss and king multipliers apply.
			DoDamage(maxHealth * 2 + 1, false);
		}

		/// <summary>
		/// Paired with Activate and guarded by isActive, so the unsubscribe and onDeactivated
		/// happen once per activation.
		/// </summary>
		protected virtual void Deactivate()
		{
			if (isActive)
			{
				isActive = false;
				Enemy.onDeath -= OnEnemyDeath;

				if (onDeactivated != null)
				{
					onDeactivated(this);
				}
			}
		}

		public virtual void Unload()
		{
			Deactivate();
		}

		public void TryManualFlee(System.Action onSuccessfulFlee)
		{
			// For a boss, fleeing first offers the last-chance bomb. If the bomb is used, the flee
			// and its callback do not happen.
			if (isBoss)
			{
				TryLastChance(() =>
				{
					Flee();
					if (onSuccessfulFlee != null)
					{
						onSuccessfulFlee();
					}
				});
			}
			else
			{
				Flee();
				if (onSuccessfulFlee != null)
				{
					onSuccessfulFlee();
				}
			}
		}

		public virtual void Flee()
		{
			Deactivate();
			if (isBoss)
			{
				// Like the defeat and loss counters, this only increments without saving.
				LocalPlayer.data.counters.IncrementWithoutApplyingSave(CounterType.FledBosses);
			}

			if (onFlee != null)
			{
				onFlee(this);
			}
		}

		protected void RemoveEnemies()
		{
			for (int i = 0; i < enemies.Length; i++)
			{
				enemies[i].Remove();
			}
		}

		protected void OnEnemyDeath(Enemy enemy)
		{
			CheckEnemiesAlive();
		}

		/// <summary>
		/// Every encounter's handler hears every enemy death, but it checks only its own enemies.
		/// Null slots count as dead, so an encounter with no enemies wins on the next Update once
		/// it is started and active.
		/// </summary>
		protected void CheckEnemiesAlive()
		{
			for (int i = 0; i < enemies.Length; i++)
			{
				if (enemies[i] != null && enemies[i].IsAlive)
				{
					return;
				}
			}

			Win();
		}

		protected void Win()
		{
			// The guard makes Win effective once, whether it is reached from a death event or from
			// Update.
			if (isActive && isStarted)
			{
				isWon = true;
				Deactivate();
				if (isBoss)
				{
					LocalPlayer.data.counters.IncrementWithoutApplyingSave(CounterType.DefeatedBosses);
				}
				ApplyLootModifiers();
				Loot.Drop(loot);

				if (onWin != null)
				{
					onWin(this);
				}
			}
		}

		protected void ApplyLootModifiers()
		{
			if (this.isBoss)
			{
				AttachBossLootItems();
			}
			else
			{
				AttachNormalEncounterLootItems();
			}
			AttachRiggedLootItems();

			// The drop multiplier is applied at win time, after the item attachments, so it
			// reflects abilities active when the encounter is won.
			double mpMult = LocalPlayer.data.abilityAccumulator.MitesDropMultiplier;
			loot.miteCount *= mpMult;

		}

		protected void AttachBossLootItems()
		{
			ConditionalLootDrop.MakeBossEncounterDrops(loot, isOnAltPath);
		}

		protected void AttachNormalEncounterLootItems()
		{
			// Grind stage parts are passed through so normal drops can differ for grind
			// encounters.
			bool isGrindEncounter = (this.stagePartType == StagePart.PartType.Grind);
			ConditionalLootDrop.MakeNormalEncounterDrops(loot, isOnAltPath, isGrindEncounter);
		}

		protected void AttachRiggedLootItems()
		{
			if (riggedItemDrops != null)
			{
				loot.AttachAdditionalItems(riggedItemDrops);
			}
		}

		public double DoAttack(Attack attack)
		{
			double dealt = DoAttack(attack.damage, attack.type);
			return dealt;
		}

		public virtual double DoAttack(double damage, Attack.Type attackType)
		{
			bool isContinuous = (attackType == Attack.Type.Continuous);
			return DoDamage(damage, isContinuous);
		}

		protected virtual double DoDamage(double damage, bool isContinuous = false)
		{
			if (!CanDoDamage)
			{
				return 0;
			}

			// Kings are excluded here because KingEncounter applies its own multiplier before
			// calling this.
			if (isBoss && !IsKing())
			{
				double bossMult = LocalPlayer.data.abilityAccumulator.BossDamageMultiplier;
				damage *= bossMult;
			}

			double dealt = DealDamageToEnemies(damage, isContinuous);
			return dealt;
		}

		public void MakeFlinch(double damage)
		{
			// Uses the same boss multiplier as DoDamage, but ignores CanDoDamage and routes only
			// to each enemy's flinch.
			if (damage > 0)
			{
				if (isBoss && !IsKing())
				{
					double bossMult = LocalPlayer.data.abilityAccumulator.BossDamageMultiplier;
					damage *= bossMult;
				}

				for (int i = 0; i < enemies.Length; i++)
				{
					enemies[i].MakeFlinch(damage);
				}
			}
		}

		public virtual void DoHazardDamage(float damageMultiplier)
		{
			// Example: encounterHealth 3000 with multiplier 0.1 deals 300 to each enemy. The
			// multiplier is clamped to the range 0 to 1. This path skips CanDoDamage and the
			// last-chance window.
			double damage = encounterHealth * Mathf.Clamp01(damageMultiplier);
			for (int i = 0; i < enemies.Length; i++)
			{
				enemies[i].DoDamage(damage);
			}

			if (onHazardDamageDealt != null)
			{
				onHazardDamageDealt(damage);
			}
		}

		public double DoBombDamage()
		{
			// A boss bomb deals 25% of max health; any other encounter takes its whole max health.
			// The bomb is flagged as last-chance damage, so it passes the no-other-damage window.
			double multiplier = isBoss ? bossBombDamageFactor : 1;
			double bombDamage = maxHealth * multiplier;
			double dealt = DealDamageToEnemies(bombDamage, false, true);
			return dealt;
		}

		public double DoHugeAttackDamage(double damage)
		{
			float bossAdjust = isBoss ? 0.15f : 1.0f; // makes huge always at least 15%, or 100% of encounter health from a huge attack
			// Example: a boss with maxHealth 2000 takes at least 300 from a huge attack. A
			// non-boss takes at least 2000.
			damage = System.Math.Max(maxHealth * bossAdjust, damage);
			double dealt = DealDamageToEnemies(damage, false, false);
			return dealt;
		}

		private double DealDamageToEnemies(double damage, bool isContinuous = false, bool isLastChanceDamage = false)
		{
			// The block lasts only while the bomb was spawned and its countdown is still positive.
			if (isLastChanceBombSpawned && !isLastChanceDamage && (lastChanceBombNoOtherDamageTimer > 0f))
			{
				// If not last chance damage, we would want to ignore it
				return 0d;
			}

			double totalDealt = 0;
			for (int i = 0; i < enemies.Length; i++)
			{
				// Damage spills over to the next enemy. Example: 100 damage, with 60 absorbed by
				// the first enemy, leaves 40 for the second.
				double dealtToEnemy = enemies[i].DoDamage(damage, isContinuous);
				if (dealtToEnemy > 0)
				{
					totalDealt += dealtToEnemy;
					damage -= dealtToEnemy;
				}
			}

			return totalDealt;
		}

		public virtual double GetHealth()
		{
			double health = 0;
			for (int i = 0; i < enemies.Length; i++)
			{
				health += enemies[i].Health;
			}
			return health;
		}

		public virtual void Update(float dt)
		{
			// Runs each frame as well as on death events, so wins also register for enemies
			// removed without an onDeath call.
			CheckEnemiesAlive();

			if (timer != null && timer.HasFinished())
			{
				// Nulled before handling, so a finished timer triggers the end only once.
				timer = null;
				HandleTimerEnd();
			}

			if (isLastChanceBombSpawned && lastChanceBombNoOtherDamageTimer >= 0.0f)
			{
				lastChanceBombNoOtherDamageTimer -= dt;
			}
		}

		protected void HandleTimerEnd()
		{
			// If the player declines the last chance, the encounter is lost on time.
			TryLastChance(() => {
				LoseOutOfTime();
			});
		}

		// Callback onNotUsed should always be invoked if player did not choose to use LastChance
        protected void TryLastChance(System.Action onNotUsed)
        {
			// This is used to make sure this timer will not
			// end up getting counted multiple times
			timer = null;
			// While the popup is open, the battle is paused under bossBombPauseId. The popup's
			// callback resumes it whether or not a bomb spawns.
			if (IsLastChanceAllowed())
			{
				var contents = new LastChancePopup.Content()
				{
					onDone = (bool isSuccess) =>
					{
						// The outcome counts as used only if the player accepts and a bomb
						// actually spawns. Otherwise the caller's fallback runs.
						if (isSuccess && BombSpawner.activeInstance != null && BombSpawner.activeInstance.TrySpawnBomb(false))
						{
							isLastChanceBombSpawned = true;
							// Opens the window during which only last-chance damage reaches the
							// enemies.
							lastChanceBombNoOtherDamageTimer = 10f;

							if (onLastChanceBombSpawned != null)
							{
								onLastChanceBombSpawned();
							}
						}
						else
						{
							onNotUsed();
						}
						LocalPlayer.data.battleState.Resume(bossBombPauseId);
					}
				};

				LocalPlayer.data.battleState.Pause(bossBombPauseId);
				LastChancePopup.Spawn(contents);
			}
			else
			{
				onNotUsed();
				LoseOutOfTime();
			}
        }

		/// <summary>
		/// Requires an active, started boss, an allowed popup, a bomb spawner, and health under
		/// 23.75% of max. Example: with max 1000, health must be below 237.5, so the 25% bomb
		/// covers what remains with a margin.
		/// </summary>
		private bool IsLastChanceAllowed()
		{
            // Given few frames leeway
            return  (isActive &&
					(isStarted &&
					(IsBoss &&
					(LastChancePopup.IsAllowed() &&
					(GetHealth() < (bossBombDamageFactor *0.95) * MaxHealth &&
					(MaxHealth > 0 &&  // Must have max health above 0
					(BombSpawner.activeInstance != null)))))));
		}

		/// <summary>
		/// Fraction of max health dealt by a boss bomb. The same value sets the health threshold
		/// for offering the last chance.
		/// </summary>
		public static readonly double bossBombDamageFactor = 0.25;
		public static readonly string bossBombPauseId = "BossBomb";
		protected void LoseOutOfTime()
		{
			// Ignored once inactive, so a win or flee that already happened is not turned into a
			// loss.
			if (isActive) 
			{
				Deactivate();

				if (isBoss)
				{
					LocalPlayer.data.counters.IncrementWithoutApplyingSave(CounterType.LostBosses);
				}

				if (onLose != null)
				{
					onLose(this);
				}
			}
		} 

		public void SetOverrideAnimatorState(string animatorStateName)
		{
			// Null-checked because enemies is null until Init has run.
			if (enemies != null)
			{
				for (int i = 0; i < enemies.Length; i++)
				{
					enemies[i].SetOverrideAnimatorState(animatorStateName);
				}
			}
		}

	}
}

using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// Sums up what the abilities of a game mode give: the passive effects of the equipped
	/// artifacts and the active abilities of the owned ark powers. A multiplier is 1 plus the sum of
	/// the additive effects on its parameter. The sums are worked out again after anything that
	/// changes them, and onSkillEffectsRecalculated tells so.
	/// </summary>
	public class AbilityAccumulator : SaveBase, IGameModeSavePart, IUpdateable
	{
		public static Action onSkillEffectsRecalculated;

		/// <summary>
		/// What the abilities give to the heroes of one power color.
		/// </summary>
		public class ColorAbility
		{
			public float damageMultiplier;
			public double cooldownDuration;
		}

		private static readonly int parameterCount = Enum.GetValues(typeof(EffectedParameter)).Length;

		private SerializableEnumKeyDictionary<AbilityId, ActiveAbility> activeAbilities;
		private float[] passiveMultipliers = new float[parameterCount];
		private float[] activeMultipliers = new float[parameterCount];
		private Dictionary<PowerColor, ColorAbility> colorAbilities = new Dictionary<PowerColor, ColorAbility>();
		private Dictionary<(AbilityId, BoostParameter), float> boostEffects = new Dictionary<(AbilityId, BoostParameter), float>();
		private bool isDirty = true;

		public AbilityAccumulator(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			activeAbilities = new SerializableEnumKeyDictionary<AbilityId, ActiveAbility>(saveSerializer, GetActiveAbilitiesSaveId());
			activeAbilities.onKvpSetInternally += OnSaveKvpSetInternally;
		}

		protected virtual string GetActiveAbilitiesSaveId()
		{
			return "ActiveAbilities";
		}

		void IGameModeSavePart.JourneyReset()
		{
		}

		void IGameModeSavePart.PostJourneyReset()
		{
			MarkChanged();
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
			MarkChanged();
		}

		protected override void RegisterEvents()
		{
			Artifacts.onArtifactUpgraded += OnArtifactChanged;
			Artifacts.onArtifactEquipped += OnArtifactChanged;
			Artifacts.onArtifactSold += OnArtifactChanged;
			Artifacts.onSubscriptionItemUpgradeLevelsRefreshed += MarkChanged;
			ArkPowers.onPowerUpgraded += OnPowerUpgraded;
		}

		protected override void UnregisterEvents()
		{
			Artifacts.onArtifactUpgraded -= OnArtifactChanged;
			Artifacts.onArtifactEquipped -= OnArtifactChanged;
			Artifacts.onArtifactSold -= OnArtifactChanged;
			Artifacts.onSubscriptionItemUpgradeLevelsRefreshed -= MarkChanged;
			ArkPowers.onPowerUpgraded -= OnPowerUpgraded;
		}

		private void OnArtifactChanged(ArtifactItem item)
		{
			MarkChanged();
		}

		private void OnPowerUpgraded(ArkPower power)
		{
			MarkChanged();
		}

		private void OnSaveKvpSetInternally(AbilityId id, ActiveAbility ability)
		{
			if (ability != null)
			{
				ability.Init(id, this);
			}
		}

		internal void MarkChanged()
		{
			isDirty = true;
		}

		public float TapDamageMultiplier { get { return GetCurrentMultiplier(EffectedParameter.TapDamage); } }
		public float AllDamageMultiplier { get { return GetCurrentMultiplier(EffectedParameter.AllDamage); } }
		public float MitesDropMultiplier { get { return GetCurrentMultiplier(EffectedParameter.MitesDrop); } }
		public float BossDamageMultiplier { get { return GetCurrentMultiplier(EffectedParameter.BossDamage); } }
		public float KingDamageMultiplier { get { return GetCurrentMultiplier(EffectedParameter.BossDamage); } }

		/// <summary>
		/// The passive part: every ability that works all the time.
		/// </summary>
		public float GetPassiveMultiplier(EffectedParameter param)
		{
			Recalculate();
			return passiveMultipliers[(int)param];
		}

		/// <summary>
		/// The part of the passive multiplier that the artifacts give; now the artifacts are the
		/// only passive source.
		/// </summary>
		public float GetPassiveArtifactMultiplier(EffectedParameter param)
		{
			return GetPassiveMultiplier(param);
		}

		/// <summary>
		/// The passive multiplier times what the abilities active now give.
		/// </summary>
		public float GetCurrentMultiplier(EffectedParameter param)
		{
			Recalculate();
			return passiveMultipliers[(int)param] * activeMultipliers[(int)param];
		}

		public ActiveAbility GetActiveAbility(AbilityId id)
		{
			ActiveAbility ability;
			return activeAbilities.TryGetValue(id, out ability) ? ability : null;
		}

		public ColorAbility GetColorAbility(PowerColor color)
		{
			Recalculate();
			return colorAbilities[color];
		}

		/// <summary>
		/// How much the passive abilities boost the given parameter of an active ability.
		/// </summary>
		public float GetAbilityBoosterEffect(AbilityId id, BoostParameter param)
		{
			Recalculate();
			float effect;
			return boostEffects.TryGetValue((id, param), out effect) ? effect : 1f;
		}

		public double GetBossDuration(double baseDuration)
		{
			return baseDuration * GetCurrentMultiplier(EffectedParameter.BossDuration);
		}

		/// <summary>
		/// True while the auto tapping ability plays for the player.
		/// </summary>
		public bool HasIdleEffect()
		{
			ActiveAbility autoTap = GetActiveAbility(AbilityId.AutoTapBoost);
			return autoTap != null && autoTap.IsActive();
		}

		public void Update(float dt)
		{
			foreach (var ability in activeAbilities.Values)
			{
				bool wasActive = ability.IsActive();
				ability.Update(dt);
				if (wasActive != ability.IsActive())
				{
					MarkChanged();
				}
			}
			Recalculate();
		}

		private void Recalculate()
		{
			if (!isDirty)
			{
				return;
			}
			isDirty = false;

			for (int i = 0; i < parameterCount; i++)
			{
				// Amounts, unlike factors, start at nothing.
				passiveMultipliers[i] = i == (int)EffectedParameter.MaximumOfflineTime ? 0f : 1f;
				activeMultipliers[i] = 1f;
			}
			boostEffects.Clear();
			var colorDamage = new Dictionary<PowerColor, float>();
			var colorSpeed = new Dictionary<PowerColor, float>();
			foreach (PowerColor color in Enum.GetValues(typeof(PowerColor)))
			{
				colorDamage[color] = 1f;
				colorSpeed[color] = 1f;
			}

			var abilityList = AbilityList.Current;
			var artifacts = gameModeParent.GetArtifacts();
			foreach (var item in artifacts.GetEquippedArtifacts(true))
			{
				AddPassive(item.GetAbilityStats(abilityList), item, colorDamage, colorSpeed);
				AddPassive(item.GetSecondaryAbilityStats(abilityList), item, colorDamage, colorSpeed);
			}

			foreach (var ability in activeAbilities.Values)
			{
				ability.ownerCount = 0;
			}
			foreach (var power in gameModeParent.GetArkPowers().GetAllPowers())
			{
				ActiveAbility ability = GetActiveAbility(power.Stats.ability);
				if (ability != null)
				{
					ability.ownerCount += power.Level;
				}
			}
			foreach (var ability in activeAbilities.Values)
			{
				if (ability.IsActive())
				{
					activeMultipliers[(int)ability.stats.effectedParameter] += ability.GetAdditiveEffect();
				}
			}

			foreach (PowerColor color in colorDamage.Keys)
			{
				// A color team's damage is per second, so its attacks are a second apart until the
				// attack speed bonuses shorten that.
				colorAbilities[color] = new ColorAbility() {
					damageMultiplier = colorDamage[color],
					cooldownDuration = 1.0 / colorSpeed[color]
				};
			}

			if (onSkillEffectsRecalculated != null)
			{
				onSkillEffectsRecalculated();
			}
		}

		private void AddPassive(AbilityStats stats, ArtifactItem item, Dictionary<PowerColor, float> colorDamage, Dictionary<PowerColor, float> colorSpeed)
		{
			if (stats == null)
			{
				return;
			}

			float effect = stats.GetArtifactEffect(item);
			if (stats.isBoostingActiveAbility)
			{
				var key = (stats.boostedActiveAbilityId, stats.boostParameter);
				float current;
				boostEffects[key] = (boostEffects.TryGetValue(key, out current) ? current : 1f) + effect;
			}
			else if (stats.effectedParameter == EffectedParameter.ColorDamage || stats.effectedParameter == EffectedParameter.ColorAttackSpeed)
			{
				var perColor = stats.effectedParameter == EffectedParameter.ColorDamage ? colorDamage : colorSpeed;
				foreach (PowerColor color in new List<PowerColor>(perColor.Keys))
				{
					// An ability without a target color works for every color.
					if (!stats.hasTargetColor || stats.targetColor == color)
					{
						perColor[color] += effect;
					}
				}
			}
			else
			{
				passiveMultipliers[(int)stats.effectedParameter] += effect;
			}
		}

		/// <summary>
		/// Every ark power's ability gets an entry, so GetActiveAbility finds each of them after
		/// Load or Reset.
		/// </summary>
		private void InitAllMissingAbilities()
		{
			foreach (ArkPowerId powerId in ArkPowerList.AllArkPowerIds)
			{
				AbilityId id = ArkPowerList.GetCurrentStats(powerId).ability;
				if (!activeAbilities.ContainsKey(id) || activeAbilities[id] == null)
				{
					activeAbilities[id] = new ActiveAbility(id, this);
				}
			}
			MarkChanged();
		}

		public override void Save()
		{
			activeAbilities.Save();
		}

		public override void Load()
		{
			activeAbilities.Load();
			InitAllMissingAbilities();
		}

		public override void Reset()
		{
			activeAbilities.Reset();
			InitAllMissingAbilities();
		}
	}
}

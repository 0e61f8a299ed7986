using System;
using Serializer;

namespace Game
{
	/// <summary>
	/// An ability that works only for its duration once activated, and then cools down before it
	/// can be used again. The timers run on the game's frame time and stand still while all
	/// abilities are paused. Its level is the count of its owners (the level of the ark powers that
	/// give it); with no owner it cannot be activated.
	/// </summary>
	[PersistClass]
	public class ActiveAbility
	{
		public enum ActivationState
		{
			Usable,
			Active,
			Cooldown
		}

		public static Action<ActiveAbility> onActivated;

		private static bool isAllPaused;

		[PersistField]
		protected double activeSecondsLeft;

		[PersistField]
		protected double cooldownSecondsLeft;

		private AbilityAccumulator accumulator;

		/// <summary>
		/// Used when loading saved data; Init gives it its id.
		/// </summary>
		public ActiveAbility()
		{
		}

		public ActiveAbility(AbilityId id, AbilityAccumulator accumulator)
		{
			Init(id, accumulator);
		}

		internal void Init(AbilityId id, AbilityAccumulator accumulator)
		{
			Id = id;
			this.accumulator = accumulator;
		}

		public AbilityId Id { get; private set; }

		public AbilityStats stats { get { return AbilityList.Current.GetStats(Id); } }

		public int ownerCount { get; internal set; }

		/// <summary>
		/// How long one activation lasts, duration boosts included.
		/// </summary>
		public TimeSpan activeSpan
		{
			get { return TimeSpan.FromSeconds(stats.GetDuration(ownerCount) * accumulator.GetAbilityBoosterEffect(Id, BoostParameter.Duration)); }
		}

		/// <summary>
		/// The cooldown, shortened by the CooldownSpeed multiplier.
		/// </summary>
		public double cooldownSpan
		{
			get { return stats.cooldown / accumulator.GetCurrentMultiplier(EffectedParameter.CooldownSpeed); }
		}

		public static void SetAllPaused(bool isPaused)
		{
			isAllPaused = isPaused;
		}

		public float GetAdditiveEffect()
		{
			return stats.GetAdditiveEffect(ownerCount);
		}

		/// <summary>
		/// While all abilities are paused an active ability has no effect; includePaused counts it
		/// as active all the same.
		/// </summary>
		public bool IsActive(bool includePaused = false)
		{
			return activeSecondsLeft > 0 && (includePaused || !isAllPaused);
		}

		public ActivationState GetState()
		{
			TimeSpan remainingTime;
			return GetState(out remainingTime);
		}

		public ActivationState GetState(out TimeSpan remainingTime)
		{
			if (activeSecondsLeft > 0)
			{
				remainingTime = TimeSpan.FromSeconds(activeSecondsLeft);
				return ActivationState.Active;
			}
			if (cooldownSecondsLeft > 0)
			{
				remainingTime = TimeSpan.FromSeconds(cooldownSecondsLeft);
				return ActivationState.Cooldown;
			}
			remainingTime = TimeSpan.Zero;
			return ActivationState.Usable;
		}

		/// <summary>
		/// Seconds until the ability can be used again: what is left of the activation plus the
		/// whole cooldown, or what is left of the cooldown.
		/// </summary>
		public double GetActiveSecondsToCooldownEnd()
		{
			return activeSecondsLeft > 0 ? activeSecondsLeft + cooldownSpan : cooldownSecondsLeft;
		}

		public bool Activate()
		{
			if (ownerCount < 1 || isAllPaused || GetState() != ActivationState.Usable)
			{
				return false;
			}

			activeSecondsLeft = activeSpan.TotalSeconds;
			if (onActivated != null)
			{
				onActivated(this);
			}
			accumulator.MarkChanged();
			return true;
		}

		/// <summary>
		/// Ends the activation now and starts the cooldown.
		/// </summary>
		public void SkipToCooldown()
		{
			activeSecondsLeft = 0;
			cooldownSecondsLeft = cooldownSpan;
			accumulator.MarkChanged();
		}

		internal void Update(float dt)
		{
			if (isAllPaused)
			{
				return;
			}

			if (activeSecondsLeft > 0)
			{
				activeSecondsLeft -= dt;
				if (activeSecondsLeft <= 0)
				{
					SkipToCooldown();
				}
			}
			else if (cooldownSecondsLeft > 0)
			{
				cooldownSecondsLeft = Math.Max(0, cooldownSecondsLeft - dt);
			}
		}
	}
}

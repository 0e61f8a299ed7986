/*
 * A state machine for a timed gift that cycles from Cooldown to Ready to Active and back to
 * Cooldown. Cooldown counts up to its duration and then moves to Ready. Ready waits for Activate.
 * Active counts up to its duration and then returns to Cooldown, whose duration was set to the
 * regular balancing value at activation. Construction and Reset start the cooldown with the
 * initial balancing duration. Updates do nothing while paused, and onCooldownEnd fires on the
 * change from Cooldown to Ready.
 */
using UnityEngine;

namespace Game
{
	public class TimedGiftFSM : FSM
	{
		public bool isPaused { get; protected set; }

		private CooldownState cooldownState;
		private ReadyState readyState;
		private ActiveState activeState;

        public System.Action onCooldownEnd;
        public System.Action onActivated;

		public class CooldownState : State
		{
			public static readonly string id = "Cooldown";

			public CooldownState(float duration = 0)
                : base(id)
			{
				// Negative durations are clamped to zero, so such a cooldown ends on its first
				// update.
				this.duration = Mathf.Max(0f, duration);
				timer = 0;
			}

			public float duration { get; private set; }
			public float timer { get; private set; }
			public float RemainingTime { get { return  Mathf.Max(0f, duration - timer); } }

			public void Start()
			{
				Start(duration);
			}

			public void Start(float duration)
			{
				SetDuration(duration);
				timer = 0;
				fsm.SetState(id);
			}

            public float SetDuration(float duration)
            {
                this.duration = Mathf.Max(0f, duration);
                return this.duration;
            }

            public void GoToEnd()
            {
                // With the timer at its duration, the next Update moves to Ready.
                timer = duration;
            }

			public override void EnterState(State previousState)
			{
				// Entering from Active restarts the count at zero with whatever duration was last
				// stored.
				timer = 0;
			}

			public override void Update(float dt)
			{
				timer += dt;
				if(timer >= duration)
				{
					timer = duration;
					fsm.SetState(ReadyState.id);
				}
			}

		}

		public class ReadyState : State
		{
			public static readonly string id = "Ready";

			public ReadyState() : base(id)
			{
			}

		}

		public class ActiveState : State
		{
			public static readonly string id = "Active";

			public ActiveState(float duration = 0) : base(id)
			{
				this.duration = Mathf.Max(0f, duration);
				timer = 0;
			}

			public float duration { get; private set; }
			public float timer { get; private set; }
			public float RemainingTime { get { return  Mathf.Max(0f, duration - timer); } }

			public void Start()
			{
				Start(duration);
			}

			public void Start(float duration)
			{
				this.duration = Mathf.Max(0f, duration);
				timer = 0;
				fsm.SetState(id);
			}

			public override void Update(float dt)
			{
				timer += dt;
				if(timer >= duration)
				{
					timer = duration;
					fsm.SetState(CooldownState.id);
				}
			}

			public override void ExitState(State nextState)
			{
				// Leaving Active for any state raises TimedGift.onActivationEnded.
				if (TimedGift.onActivationEnded != null) { TimedGift.onActivationEnded(); }
			}
		}

		public TimedGiftFSM()
		{
			AddState(cooldownState = new CooldownState());
			AddState(readyState = new ReadyState());
			AddState(activeState = new ActiveState());

			Reset();
		}

		public void Reset()
		{
            isPaused = false;
            // A null override selects the initial balancing duration.
            StartCooldown(null, true);
		}

        private float GetCooldownDuration(bool useInitialDuration)
        {
            return (float)Balancing.Current.GetValue(useInitialDuration ? BalancingConstantId.TimedGiftInitialCooldownDurationInSeconds : BalancingConstantId.TimedGiftCooldownDurationInSeconds);
        }

        public void StartCooldown(float? cooldownOverride = null, bool useInitialDuration = false)
        {
            if (cooldownOverride != null)
            {
                cooldownState.Start(cooldownOverride.Value);
            }
            else
            {
                cooldownState.Start(GetCooldownDuration(useInitialDuration));
            }
        }

        public void GoToCooldownEnd()
        {
            // Switches to Cooldown first, because entering it zeroes the timer; GoToEnd then sets
            // the timer to the full duration, so the next unpaused Update moves to Ready.
            SetState(CooldownState.id);
            cooldownState.GoToEnd();
        }

		public float GetRemainingCooldownTime()
		{
			if (cooldownState.IsCurrentState())
			{
				return cooldownState.RemainingTime;
			}
			return 0;
		}

		public bool IsReady()
		{
			return readyState.IsCurrentState();
		}

		public bool IsPowerActive()
		{
			return activeState.IsCurrentState();
		}

		public float GetRemainingActiveTime()
		{
			if (activeState.IsCurrentState())
			{
				return activeState.RemainingTime;
			}
			return 0;
		}

		public bool Activate(float activeDuration)
		{
			if (IsReady())
			{
				activeState.Start(activeDuration);
				// Only the stored duration changes here; the cooldown that follows Active runs
				// with it once entered.
				cooldownState.SetDuration(GetCooldownDuration(false));
                onActivated?.Invoke();
				return true;
			}
			return false;
		}

		public void SetPaused(bool shouldPause)
		{
			if(isPaused != shouldPause)
			{
				isPaused = shouldPause;
			}
		}

		protected override void HandleStateChanged(State oldState, State newState)
		{
			if (oldState == cooldownState && newState == readyState)
			{
                onCooldownEnd?.Invoke();
			}
			base.HandleStateChanged(oldState, newState);
		}


		override
		public void Update(float dt)
		{
			// While paused, no state advances and every timer holds its value.
			if(!isPaused)
			{
				base.Update(dt);
			}
		}
	}
}

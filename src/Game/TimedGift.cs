using System;

namespace Game
{
	/// <summary>
	/// The timed gift: after a cooldown it is ready, and activating it gives a fiendship power for
	/// a while (TimedGiftFSM). The time left of the cooldown or of the active power is saved.
	/// </summary>
	[Serializer.PersistClass]
	public class TimedGift : SaveBase, IUpdateable
	{
		private static readonly string saveID = "TimedGift";

		/// <summary>
		/// Fired whenever an active power ends.
		/// </summary>
		public static Action onActivationEnded;

		public FiendshipPowerId activePowerId;
		public float cooldownTimeLeft;
		public float activeTimeLeft;

		private TimedGiftFSM fsm;

		/// <summary>
		/// This instance has no serializer and only carries loaded values.
		/// </summary>
		public TimedGift() : base(null, isPlainData: true, hasDummySerializer: true)
		{
		}

		public TimedGift(Serializer saveSerializer, bool isPlainData) : base(saveSerializer, isPlainData)
		{
			Init();
		}

		private void Init()
		{
			activePowerId = default(FiendshipPowerId);
			fsm = new TimedGiftFSM();
		}

		/// <summary>
		/// A saved active power goes on for its time left; otherwise the cooldown goes on for its
		/// time left.
		/// </summary>
		private void Init(TimedGift s)
		{
			Init();
			if (s != null)
			{
				activePowerId = s.activePowerId;
				if (s.activeTimeLeft > 0f)
				{
					fsm.GoToCooldownEnd();
					fsm.Update(0f);
					fsm.Activate(s.activeTimeLeft);
				}
				else
				{
					fsm.StartCooldown(s.cooldownTimeLeft);
				}
			}
		}

		public void Update(float dt)
		{
			fsm.Update(dt);
		}

		public bool IsPowerActive()
		{
			return fsm.IsPowerActive();
		}

		public float GetActivePowerTimeLeft()
		{
			return fsm.GetRemainingActiveTime();
		}

		/// <summary>
		/// Null when no power is active.
		/// </summary>
		public FiendshipPowerStats GetActivePowerStats()
		{
			return IsPowerActive() ? SheetDataIndex.Instance().fiendshipPowerStatsTable.GetStats(activePowerId) : null;
		}

		public override void Save()
		{
			cooldownTimeLeft = fsm.GetRemainingCooldownTime();
			activeTimeLeft = fsm.GetRemainingActiveTime();
			saveSerializer.Set(saveID, this);
		}

		public override void Load()
		{
			TimedGift s = saveSerializer.Get(saveID, (TimedGift)null);
			Init(s);
		}

		public override void Reset()
		{
			saveSerializer.Delete<TimedGift>(saveID);
			Init();
		}
	}
}

using System;

namespace Game
{
	/// <summary>
	/// The portal that ends a journey: it opens at the balancing's portal stage, and each journey
	/// reset of its mode goes through it and is counted.
	/// </summary>
	public class Portal : SaveBase, IGameModeSavePart
	{
		public static Action onActivated;

		int resetCount;

		public Portal(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected virtual string GetSaveID()
		{
			return "PortalResetCount";
		}

		public static int GetPortalOpenStage()
		{
			return Balancing.Current.GetPortalOpenStage();
		}

		public int GetResetCount()
		{
			return resetCount;
		}

		/// <summary>
		/// Open once the journey of this portal's mode has reached the portal stage.
		/// </summary>
		public bool CanActivate()
		{
			GameMode mode = gameModeParent;
			return mode != null && mode.GetProgress().maxStageNumber >= GetPortalOpenStage();
		}

		/// <summary>
		/// Ends the journey through the portal: pays the crystals that the balancing gives for the
		/// stage reached, counts the reset and resets the mode's journey. Refused while the
		/// portal is closed.
		/// </summary>
		public bool Activate()
		{
			if (!CanActivate())
			{
				return false;
			}
			GameMode mode = gameModeParent;
			double crystals = Balancing.Current.CalculateResetCrystals(parent, mode.GetProgress().stageNumber);
			mode.GetFunds().Add(new Funds.Price(CurrencyType.Crystal, crystals), "PortalReset");
			mode.GetCounters().Increment(CounterType.Resets);
			mode.JourneyReset();
			// The resets counted are what the VIP subscription is held by.
			if (Subscriptions.onSubscriptionsRefreshed != null)
			{
				Subscriptions.onSubscriptionsRefreshed();
			}
			return true;
		}

		void IGameModeSavePart.JourneyReset()
		{
			++resetCount;
		}

		void IGameModeSavePart.PostJourneyReset()
		{
			if (onActivated != null)
			{
				onActivated();
			}
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public override void Save()
		{
			saveSerializer.Set<int>(GetSaveID(), resetCount);
		}

		public override void Load()
		{
			resetCount = saveSerializer.Get<int>(GetSaveID(), 0);
		}

		public override void Reset()
		{
			saveSerializer.Delete<int>(GetSaveID());
			resetCount = 0;
		}
	}
}

using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// Boosts that last one journey: each time warp can be bought once per journey, and a journey
	/// reset offers them again.
	/// </summary>
	public class JourneyBoosts : SaveBase, IGameModeSavePart
	{
		public class TimeWarp
		{
			public TimeWarpId id { get; private set; }

			internal bool isPurchased;

			public TimeWarp(TimeWarpId id)
			{
				this.id = id;
			}

			public bool CanPurchase()
			{
				return !isPurchased;
			}
		}

		static readonly string saveID = "JourneyTimeWarpsPurchased";

		Dictionary<TimeWarpId, TimeWarp> timeWarps = new Dictionary<TimeWarpId, TimeWarp>();

		public JourneyBoosts(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		public TimeWarp GetTimeWarp(TimeWarpId id)
		{
			TimeWarp timeWarp;
			if (!timeWarps.TryGetValue(id, out timeWarp))
			{
				timeWarp = new TimeWarp(id);
				timeWarps.Add(id, timeWarp);
			}
			return timeWarp;
		}

		void IGameModeSavePart.JourneyReset()
		{
			timeWarps.Clear();
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public override void Save()
		{
			var purchased = new List<TimeWarpId>();
			foreach (TimeWarp timeWarp in timeWarps.Values)
			{
				if (timeWarp.isPurchased)
				{
					purchased.Add(timeWarp.id);
				}
			}
			saveSerializer.SetList(saveID, purchased);
		}

		public override void Load()
		{
			timeWarps.Clear();
			IList<TimeWarpId> purchased = saveSerializer.GetList<TimeWarpId>(saveID);
			if (purchased != null)
			{
				foreach (TimeWarpId id in purchased)
				{
					GetTimeWarp(id).isPurchased = true;
				}
			}
		}

		public override void Reset()
		{
			saveSerializer.DeleteList(saveID);
			timeWarps.Clear();
		}
	}
}

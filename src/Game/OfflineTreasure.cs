using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The coins that a game mode's heroes gather while the game is closed. The time counts up to
	/// the balancing's maximum, and only from its minimum on; the treasure waits until the player
	/// claims it, and may be doubled before that.
	/// </summary>
	public class OfflineTreasure : SaveBase, IGameModeSavePart
	{
		public class ClaimEvent
		{
			public bool isMainMode;
			public TimeSpan offlineTimeSpan;
			public bool isDoubled;
			public double coins;
		}

		[Serializer.PersistClass]
		public class OfflineTreasureSave
		{
			public double coins;
			public double offlineSeconds;
			public bool isDoubled;
		}

		public static Action onTreasureGenerated;
		public static Action<ClaimEvent> onTreasureClaimed;

		private double coins;

		public OfflineTreasure(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected virtual string GetSaveId()
		{
			return "OfflineTreasure";
		}

		void IGameModeSavePart.JourneyReset()
		{
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public bool hasTreasure
		{
			get { return coins > 0; }
		}

		public bool isTreasureDoubled { get; private set; }

		public TimeSpan offlineTimeSpan { get; private set; }

		public double GetGeneratedCoins()
		{
			return isTreasureDoubled ? coins * 2 : coins;
		}

		/// <summary>
		/// No sheet gives the VIP bonuses, so there are none.
		/// </summary>
		public double GetVIPBonusMultiplier()
		{
			return 0;
		}

		public double GetVIPFriendBonusMultiplier()
		{
			return 0;
		}

		public void DoubleTreasure()
		{
			isTreasureDoubled = true;
			SaveAndApply();
		}

		/// <summary>
		/// The heroes' passive damage over the offline time, paid as loot coins for that much
		/// health, times the offline coins multiplier. Adds to a treasure not yet claimed.
		/// </summary>
		public void GenerateTreasure(TimeSpan offlineTime, bool skipEventBroadcast = false)
		{
			if (offlineTime.TotalSeconds < Balancing.GetMinOfflineTimeInSeconds())
			{
				return;
			}

			AbilityAccumulator abilityAccumulator = gameModeParent.GetAbilityAccumulator();
			double seconds = Math.Min(offlineTime.TotalSeconds, Balancing.Current.GetMaxOfflineTimeInSeconds(abilityAccumulator));
			double damage = gameModeParent.GetHeroes().CalculateTotalPassiveDPS() * seconds;
			coins += Balancing.Current.CalculateLootCoinsForHealth(damage) * abilityAccumulator.GetPassiveMultiplier(EffectedParameter.OfflineMites);
			offlineTimeSpan += offlineTime;
			SaveAndApply();
			Debug.Log("Offline treasure: " + Big.FormatShort(GetGeneratedCoins(), "0.##") + " coins for " + offlineTimeSpan.TotalSeconds.ToString("0") + " s away");

			if (!skipEventBroadcast && onTreasureGenerated != null)
			{
				onTreasureGenerated();
			}
		}

		/// <summary>
		/// Hands out the treasure (the caller adds it to the funds) and empties it.
		/// </summary>
		public void ClaimTreasure(out double claimedCoins)
		{
			claimedCoins = GetGeneratedCoins();
			Debug.Log("Offline treasure claimed: " + Big.FormatShort(claimedCoins, "0.##") + " coins");
			var claimEvent = new ClaimEvent() {
				isMainMode = gameModeParent != null && gameModeParent.id == GameModeId.Main,
				offlineTimeSpan = offlineTimeSpan,
				isDoubled = isTreasureDoubled,
				coins = claimedCoins
			};
			Clear();
			SaveAndApply();

			if (onTreasureClaimed != null)
			{
				onTreasureClaimed(claimEvent);
			}
		}

		private void Clear()
		{
			coins = 0;
			isTreasureDoubled = false;
			offlineTimeSpan = TimeSpan.Zero;
		}

		public override void Save()
		{
			saveSerializer.Set(GetSaveId(), new OfflineTreasureSave() {
				coins = coins,
				offlineSeconds = offlineTimeSpan.TotalSeconds,
				isDoubled = isTreasureDoubled
			});
		}

		public override void Load()
		{
			Clear();
			var loaded = saveSerializer.Get<OfflineTreasureSave>(GetSaveId(), null);
			if (loaded != null)
			{
				coins = loaded.coins;
				offlineTimeSpan = TimeSpan.FromSeconds(loaded.offlineSeconds);
				isTreasureDoubled = loaded.isDoubled;
			}
		}

		public override void Reset()
		{
			saveSerializer.Delete<OfflineTreasureSave>(GetSaveId());
			Clear();
		}
	}
}

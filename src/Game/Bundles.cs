using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// The player's history of each bundle offer: when it was last put on offer, how often it was
	/// offered, shown and bought. Bundles with the same gacha are of the same type. An offer runs
	/// for the bundle's duration and is followed by a cooldown, both in minutes.
	/// </summary>
	public class Bundles : SaveBase
	{
		static readonly string saveID = "Bundles";

		[Serializer.PersistClass]
		public class BundleState
		{
			public DateTime lastActivationTime = DateTime.MinValue;
			public int activationCount;
			public int showCount;
			public int purchaseCount;
		}

		SerializableDictionary<string, BundleState> states = new SerializableDictionary<string, BundleState>();

		public Bundles(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		BundleState GetState(BundleStats bundle)
		{
			BundleState state;
			return bundle != null && states.TryGetValue(bundle.bundleId.ToString(), out state) ? state : new BundleState();
		}

		bool IsActive(BundleStats bundle, DateTime now)
		{
			BundleState state = GetState(bundle);
			return state.activationCount > 0 && now < state.lastActivationTime.AddMinutes(bundle.duration);
		}

		bool IsInCooldown(BundleStats bundle, DateTime now)
		{
			BundleState state = GetState(bundle);
			DateTime end = state.lastActivationTime.AddMinutes(bundle.duration);
			return state.activationCount > 0 && end <= now && now < end.AddMinutes(bundle.durationBetweenActivations);
		}

		List<BundleStats> GetBundlesOfSameType(BundleStats bundle)
		{
			return new List<BundleStats>(Array.FindAll(SheetDataIndex.Instance().bundleStatsTable.stats, other => other.gachaId == bundle.gachaId));
		}

		/// <summary>
		/// Whether the bundle may be offered again: not offered more than its count allows, and not
		/// in its cooldown.
		/// </summary>
		public bool CheckBundleTimer(BundleStats bundle)
		{
			BundleState state = GetState(bundle);
			return (bundle.maxActivationCount <= 0 || state.activationCount < bundle.maxActivationCount) && !IsInCooldown(bundle, DateTime.UtcNow);
		}

		public bool CheckBundleMaxShowCount(BundleStats bundle)
		{
			return bundle.maxPopupShowCount <= 0 || GetState(bundle).showCount < bundle.maxPopupShowCount;
		}

		public BundleStats[] GetAllActiveBundles()
		{
			DateTime now = DateTime.UtcNow;
			return Array.FindAll(SheetDataIndex.Instance().bundleStatsTable.stats, bundle => IsActive(bundle, now));
		}

		public BundleStats[] GetAllActiveMainGameBundles()
		{
			return Array.FindAll(GetAllActiveBundles(), bundle => !bundle.IsEventBundle);
		}

		public int GetBundlePurchaseCount(BundleStats bundle)
		{
			return GetState(bundle).purchaseCount;
		}

		public bool HasBundleOfSameTypeEverBeenActive(BundleStats bundle)
		{
			return GetBundlesOfSameType(bundle).Exists(other => GetState(other).activationCount > 0);
		}

		public bool AreBundlesOfSameTypeActive(BundleStats bundle)
		{
			DateTime now = DateTime.UtcNow;
			return GetBundlesOfSameType(bundle).Exists(other => IsActive(other, now));
		}

		public bool AreAnyBundlesOfSameTypeInCooldown(BundleStats bundle)
		{
			DateTime now = DateTime.UtcNow;
			return GetBundlesOfSameType(bundle).Exists(other => IsInCooldown(other, now));
		}

		public override void Save()
		{
			states.Save(saveSerializer, saveID);
		}

		public override void Load()
		{
			states.Load(saveSerializer, saveID);
		}

		public override void Reset()
		{
			SerializableDictionary<string, BundleState>.DeleteSave(saveSerializer, saveID);
			states = new SerializableDictionary<string, BundleState>();
		}
	}
}

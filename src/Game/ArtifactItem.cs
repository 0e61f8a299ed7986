using System;
using Serializer;
using UnityEngine;

namespace Game
{
	[PersistClass]
	public class ArtifactItem
	{
		[PersistField]
		protected int upgradeLevel;

		[PersistField]
		protected int equipIndex;

		/// <summary>
		/// Used when loading saved data. stats and commonStats stay null until InitLoaded runs.
		/// </summary>
		public ArtifactItem() {
			upgradeLevel = 0;
		}

		// this is ok to be called multiple times on loaded game data
		public ArtifactItem(ArtifactId artifactId) {
			upgradeLevel = 0;
			InitLoaded(artifactId);
		}

		public virtual ArtifactItemType Type { get { return ArtifactItemType.MainGame; } }

		public int UpgradeLevel { get { return upgradeLevel; } protected set { upgradeLevel = value; } }
		public int EquipIndex { get { return equipIndex; } set { equipIndex = value; } }

		public IArtifactStats commonStats { get; protected set; }
		public ArtifactStats stats { get; private set; }
		public ArtifactId id { get { return stats.id; } }

		/// <summary>
		/// The test is strictly greater: with unlockedAtStage 10, the item unlocks once
		/// maxStageNumber reaches 11.
		/// </summary>
		public bool IsUnlocked { get { return LocalPlayer.data.progress.maxStageNumber > stats.unlockedAtStage; } }
		public bool HasSecondaryAbility { get { return commonStats.HasSecondaryAbility; } }
		public virtual bool IsSubscriptionItem { get { return stats.IsSubscriptionItem; } }
		public virtual bool HasOwnExtraSlot { get { return stats.HasOwnExtraSlot; } }

		// strictly only called for loaded items
		public void InitLoaded(ArtifactId artifactId) {
			stats = SheetDataIndex.Instance().artifactStatsTable.GetStats(artifactId);
			commonStats = stats;
			ValidateUpgradeLevel();
		}

		// strictly only called for loaded items
		protected void ValidateUpgradeLevel() {
			// Clamps a loaded level into 0..MaxLevel. Without a max level, only negative levels
			// are corrected.
			if (upgradeLevel < 0) {
				upgradeLevel = 0;
			} else if(commonStats.HasMaxLevel && upgradeLevel > commonStats.MaxLevel) {
				upgradeLevel = commonStats.MaxLevel;
			}
		}

		public double GetSellPrice() {
			double sum = 0;

			// Only levels 2 and up are refunded, so level 0 or 1 sells for 0. Level 3 refunds
			// round((price(2) + price(3)) * sellRefundFactor).
			for (int i = 2; i <= upgradeLevel; i++) {
				sum += GetUpgradeLevelPrice(i);
			}

			return Math.Round(sum * stats.sellRefundFactor);
		}

		// Get the cost of upgrading the current upgrade level of this item by 1 level.
		public double GetUpgradePrice() {
			return GetUpgradeLevelPrice(upgradeLevel + 1);
		}

		public double GetPreviousUpgradePrice() {
			if (upgradeLevel == 0) {
				return 0;
			}
			return GetUpgradeLevelPrice(upgradeLevel);
		}

		/// <summary>
		/// price(n) = ceil(price(n-1)^costExponential + linearCostFactor), and price(0 or less) =
		/// baseCost. With baseCost 10, exponent 1 and linear 5, price(1) = 15 and price(2) = 20.
		/// Each call recomputes the whole chain, so GetSellPrice cost grows with the square of the
		/// level.
		/// </summary>
		private double GetUpgradeLevelPrice(int targetUpgradeLevel) {
			if(targetUpgradeLevel <= 0) {
				return stats.baseCost;
			}

			double previousLevelCost = GetUpgradeLevelPrice(targetUpgradeLevel - 1);

			return Math.Ceiling(Math.Pow(previousLevelCost, stats.costExponential) + stats.linearCostFactor);
		}

		public bool HasMaxLevel() {
			return commonStats.HasMaxLevel;
		}

		public int GetMaxLevel() {
			// Returns 0 when there is no cap, so 0 does not mean the maximum is reached. Check
			// HasMaxLevel first.
			return (commonStats.HasMaxLevel ? commonStats.MaxLevel : 0);
		}

		public int GetNextUpgradeLevel() {
			return HasMaxLevel() ? Mathf.Min(upgradeLevel + 1, GetMaxLevel()) : upgradeLevel + 1;
		}

		public bool CanUpgrade() {
			// Cannot upgrade if it has max level and current level is max level
			return (!HasMaxLevel() || upgradeLevel < GetMaxLevel()) && !IsSubscriptionItem;
		}

		public bool CanSell() {
			return upgradeLevel > 0 && !IsSubscriptionItem;
		}

		public bool Upgrade() {
			if (CanUpgrade()) {
				upgradeLevel++;
				return true;
			}
			return false;
		}

		/// <summary>
		/// CanUpgrade is checked once. A levelCount that goes past the cap is then clamped rather
		/// than refused.
		/// </summary>
		public bool Upgrade(int levelCount) {
			if (CanUpgrade()) {
				if (!HasMaxLevel()) {
					upgradeLevel += levelCount;
				}
				else {
					upgradeLevel = Mathf.Min(GetMaxLevel(), upgradeLevel + levelCount);
				}
				
				return true;
			}
			return false;
		}

		/// <summary>
		/// Read GetSellPrice before calling Sell, since the refund is derived from the level this
		/// resets to 0.
		/// </summary>
		public bool Sell() {
			if (CanSell()) {
				upgradeLevel = 0;
				return true;
			}
			return false;
		}

		public void UpdateUpgradeLevelForSubscriptionItem(SaveData parentData) {
			if (IsSubscriptionItem) {
				// The level mirrors the subscription: 1 while subscribed, 0 otherwise.
				upgradeLevel = HasSubscription(parentData) ? 1 : 0;
			}
		}

		// Get the current ability stats of this item
		public AbilityStats GetAbilityStats(AbilityList abilityList) {
			return abilityList.GetStats(commonStats.AbilityId);
		}

		// Get the current secondary ability stats of this item, if any
		public AbilityStats GetSecondaryAbilityStats(AbilityList abilityList) {
			return HasSecondaryAbility ? abilityList.GetStats(commonStats.SecondaryAbilityId) : null;
		}

		// get the name string for this item
		public string GetLocalizedUniqueName() {
			return Localization.Get(commonStats.NameLocId);
		}

		// get the description string for this item
		public string GetLocalizedDescription() {
			return Localization.Get(commonStats.DescLocId);
		}

		// get the current effect description of this item
		public string GetLocalizedEffectText() {
			// Artifact ability descriptions need to be parsed with the current equipped level,
			// not the artifact level, as they are displayed inside the artifacts equipment view dialog.
			return GetAbilityStats(AbilityList.Current).GetFormattedDescription(this, (upgradeLevel == 0 ? 1 : upgradeLevel));
		}

		// get the current secondary effect description of this item
		public string GetLocalizedSecondaryEffectText() {
			AbilityStats stats = GetSecondaryAbilityStats(AbilityList.Current);

			// Artifact ability descriptions need to be parsed with the current equipped level,
			// not the artifact level, as they are displayed inside the artifacts equipment view dialog.
			return stats != null ? stats.GetFormattedDescription(this, (upgradeLevel == 0 ? 1 : upgradeLevel)) : string.Empty;
		}

		public string GetLocalizedShortEffectText() {
			return GetAbilityStats(AbilityList.Current).GetFormattedShortDescription(this, (upgradeLevel == 0 ? 1 : upgradeLevel));
		}

		// get the effect description this item would have when upgraded once from the current upgrade level
		private string GetLocalizedUpgradeEffectTextFromStats(AbilityStats abilityStats) {
			return abilityStats != null ? abilityStats.GetLocalizedArtifactUpgradeEffectText(this) : string.Empty;
		}

		// get the effect description this item would have when upgraded once from the current upgrade level
		public string GetLocalizedUpgradeEffectText() {
			return GetLocalizedUpgradeEffectTextFromStats(GetAbilityStats(AbilityList.Current));
		}

		public string GetLocalizedSecondaryUpgradeEffectText() {
			return GetLocalizedUpgradeEffectTextFromStats(GetSecondaryAbilityStats(AbilityList.Current));
		}

		// get the artifact's sprite
		public Sprite GetSprite() {
			return commonStats.Sprite;
		}

		public virtual bool IsAvailableForGacha() {
			return CanUpgrade();
		}

		public void GivePrize(GachaPrize prize) {
			// ItemAmount is cast to int, which drops any fraction.
			Upgrade((int)prize.ItemAmount);
		}

		// create a preview for an artifact of this type upgraded by upgradeCount levels
		public virtual ArtifactItem CreateUpgradedVersion(int upgradeCount) {
			// The preview starts at level 0, so it ends at UpgradeLevel + upgradeCount, capped at
			// the max level. Subscription items stay at 0.
			ArtifactItem upgradedItem = new ArtifactItem(id);
			upgradedItem.Upgrade(UpgradeLevel + upgradeCount);
			return upgradedItem;
		}

		/// <summary>
		/// Returns the stats object for the map location where this item is unlocked.
		/// Will return the location at maximum the user has reached if no location matches this item's unlock stage.
		/// </summary>
		public MapLocationStats GetUnlockMapLocationStats() {
			// Subscription items are not unlocked in any map location, but provided from outside the game's progression system
			return IsSubscriptionItem ? null : SheetDataIndex.Instance().mapLocationStatsTable.GetCurrentLocation(stats.unlockedAtStage);
		}

		/// <summary>
		/// True if this item is unlocked during the last map location the user has reached.
		/// Does nothing specific for the map location of the item's actually specified unlock stage,
		/// meaning that once a new map location is reached, the item is no longer "unlocked during" the previous one.
		/// </summary>
		public bool IsUnlockedDuringMapLocation(MapLocationId id) {
			MapLocationStats mapLocationStats = GetUnlockMapLocationStats();
			return mapLocationStats != null && mapLocationStats.id == id && !IsSubscriptionItem;
		}

		/// <summary>
		/// Default for artifacts, returns true if the artifact has been upgraded to a level of 1 or more.
		/// </summary>
		public virtual bool IsOwnedOrSubscribed(SaveData parentData)
		{
			// Subscription items count as owned only through an active subscription, whatever
			// their level.
			return (!IsSubscriptionItem && upgradeLevel >= 1) || HasSubscription(parentData);
		}

		/// <summary>
		/// Returns true if user has subscription for this item.
		/// </summary>
		public bool HasSubscription(SaveData parentData)
		{
			// Null save data means no subscription.
			return IsSubscriptionItem && parentData != null && parentData.subscriptions.IsSubscribedTo(stats.subscriptionId);
		}

		/// <summary>
		/// Returns true if this artifact is a subscription item and there is a purchase available for its subscription.
		/// </summary>
		public bool CanPromoSubscription(SaveData parentData)
		{ 
			return IsSubscriptionItem && parentData != null && parentData.subscriptions.IsPurchaseAvailableOnPlatform(stats.subscriptionId);
		}
	}
}

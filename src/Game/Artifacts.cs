/*
 * Keeps the player's artifact collection: one ArtifactItem per ArtifactId in a serialized
 * dictionary, plus a purchased slot count and an unseen-changes flag saved as a separate record.
 * Buying slots and upgrading spend Crystals through parent.funds, and selling refunds them.
 * Upgrade, equip and sell also call SaveAndApply after raising their static event. Load has to run
 * in order: restore the record, load the dictionary (whose internal-set hook calls InitLoaded on
 * each item), create any missing items, then raise slotCount to at least the equipped count.
 * Subscription artifacts are counted apart from slot-limited ones, and their levels are refreshed
 * whenever subscriptions refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class Artifacts : SaveBase, IGameModeSavePart
	{
		/// <summary>
		/// Static events shared by every instance; each is raised only after the matching change
		/// has been made to the item or to the slot count.
		/// </summary>
		public static Action<ArtifactItem> onArtifactUpgraded;
		public static Action<ArtifactItem> onArtifactEquipped;
		public static Action<ArtifactItem> onArtifactSold;
		public static Action onArtifactSlotPurchased;
		public static Action onSubscriptionItemUpgradeLevelsRefreshed;
		/// <summary>
		/// Category passed to funds.Add when Sell refunds Crystals.
		/// </summary>
		public static readonly string ArtifactSellCategory = "ArtifactSell";

		/// <summary>
		/// InitAllMissingArtifacts fills in an entry for every ArtifactId value after Load and
		/// Reset, so lookups by any enum value find an item.
		/// </summary>
		private SerializableEnumKeyDictionary<ArtifactId, ArtifactItem> artifactItems;
		/// <summary>
		/// Set after a journey reset when an upgrade is affordable, cleared by MarkChangesAsSeen,
		/// and persisted in ArtifactsSave.
		/// </summary>
		private bool hasUnseenChanges;
		/// <summary>
		/// Number of purchased slots; it limits how many non-subscription artifacts can be
		/// equipped.
		/// </summary>
		private int slotCount;

		public Artifacts(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			artifactItems = new SerializableEnumKeyDictionary<ArtifactId, ArtifactItem>(saveSerializer, GetDictionarySaveIDPrefix());
			// Items filled in by the dictionary's own load pass through this hook, which is how
			// they get InitLoaded with their id.
			artifactItems.onKvpSetInternally += OnArtifactSaveKvpSetInternally;
			Init();
		}

		/// <summary>
		/// Leaves artifactItems unassigned; only the flag and the slot count are initialised.
		/// </summary>
		public Artifacts() : base(null, true, true)
		{
			Init();
		}

		void IGameModeSavePart.JourneyReset()
		{
			// Doesn't need to reset.
		}

		void IGameModeSavePart.PostJourneyReset()
		{
			// Check if new changes are available after a journey reset.
			if (CanAffordAnyUpgrade())
			{
				hasUnseenChanges = true;
			}
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
			// Doesn't need to do anything.
		}

		public bool HasUnseenChanges
		{
			get { return hasUnseenChanges; }
		}

		public int SlotCount
		{
			get { return slotCount; }
		}

		/// <summary>
		/// Virtual so a subclass can keep its data under different keys; the dictionary prefix
		/// below is read only once, in the constructor.
		/// </summary>
		protected virtual string GetGeneralSaveID()
		{
			return "ArtifactsSave";
		}

		protected virtual string GetDictionarySaveIDPrefix()
		{
			return "Artifacts";
		}

		/// <summary>
		/// The null check covers instances built by the parameterless constructor, which never
		/// creates the dictionary.
		/// </summary>
		~Artifacts()
		{
			if (artifactItems != null)
			{
				artifactItems.onKvpSetInternally -= OnArtifactSaveKvpSetInternally;
			}
		}

		/// <summary>
		/// Subscription changes are followed whether or not the mode is active, unlike the
		/// active-game-mode hooks below, which attach nothing.
		/// </summary>
		protected override void RegisterEvents()
		{
			Subscriptions.onSubscriptionsRefreshed += OnSubscriptionsRefreshed;
		}

		protected override void UnregisterEvents()
		{
			Subscriptions.onSubscriptionsRefreshed -= OnSubscriptionsRefreshed;
		}

		protected override void RegisterActiveGameModeEvents()
		{
		}

		protected override void UnregisterActiveGameModeEvents()
		{
		}

		private void OnSubscriptionsRefreshed()
		{
			RefreshSubscriptionItemUpgradeLevels();
		}

		/// <summary>
		/// Each subscription item recomputes its level from parent; the log fires only when the
		/// level changed, but the event is raised after every refresh, even when nothing changed.
		/// </summary>
		private void RefreshSubscriptionItemUpgradeLevels()
		{
			foreach (var artItem in artifactItems.Values)
			{
				if (artItem.IsSubscriptionItem)
				{
					int level = artItem.UpgradeLevel;
					artItem.UpdateUpgradeLevelForSubscriptionItem(parent);
					if (artItem.UpgradeLevel != level)
					{
						Debug.Log("Relic " + artItem.id + ": level " + artItem.UpgradeLevel);
					}
				}
			}

			if (onSubscriptionItemUpgradeLevelsRefreshed != null)
			{
				onSubscriptionItemUpgradeLevelsRefreshed();
			}
		}

		private void Init()
		{
			hasUnseenChanges = false;
			slotCount = 0;
		}

		/// <summary>
		/// A null record, as on a first run, keeps the defaults set by Init().
		/// </summary>
		private void Init(ArtifactsSave loaded)
		{
			Init();

			if (loaded != null)
			{
				hasUnseenChanges = loaded.hasUnseenChanges;
				slotCount = loaded.slotCount;
			}
		}

		private void OnArtifactSaveKvpSetInternally(ArtifactId id, ArtifactItem artifactItem)
		{
			if (artifactItem != null)
			{
				artifactItem.InitLoaded(id);
			}
		}

		/// <summary>
		/// Enum.Parse throws for a null string or a name not in ArtifactId, and the catch turns
		/// that into a null result; an id with no dictionary entry also gives null.
		/// </summary>
		public virtual ArtifactItem GetArtifactByStringId(string artifactIdString)
		{
			try
			{
				var id = (ArtifactId)Enum.Parse(typeof(ArtifactId), artifactIdString);
				return GetArtifactById(id);
			}
			catch (Exception)
			{
				// No artifact found with the given string id.
			}

			return null;
		}

		public ArtifactItem GetArtifactById(ArtifactId id)
		{
			return artifactItems.ContainsKey(id) ? artifactItems[id] : null;
		}

		/// <summary>
		/// True as soon as one unlocked item's upgrade price is within the reset currency; an empty
		/// collection gives false.
		/// </summary>
		public virtual bool CanAffordAnyUpgrade()
		{
			foreach (var item in artifactItems.Values)
			{
				if (CanAffordUpgrade(item) && item.IsUnlocked)
				{
					return true;
				}
			}

			return false;
		}

		public virtual bool CanAffordUpgrade(ArtifactItem artifactItem)
		{
			var price = artifactItem.GetUpgradePrice();
			return CanAfford(price);
		}

		public virtual bool CanAffordNextPurchase()
		{
			var price = GetCostOfNextSlotPurchase();
			return CanAfford(price);
		}

		/// <summary>
		/// Subscription artifacts don't use slots, so only owned non-subscription items are counted
		/// against slotCount.
		/// </summary>
		public bool CanEquipNewArtifact()
		{
			return GetCountOfEquippedNonSubscriptionArtifacts() < slotCount;
		}

		/// <summary>
		/// Compares against parent.funds.resetCurrency; the price is a plain amount with no
		/// currency attached.
		/// </summary>
		protected bool CanAfford(double price)
		{
			var currentFunds = parent.funds.resetCurrency.Get();
			return currentFunds >= price;
		}

		public bool PurchaseSlot()
		{
			var requiresCurrencyPurchase = !CanAffordNextPurchase() && CanPurchaseNewSlot();
			if (requiresCurrencyPurchase)
			{
				return false;
			}

			// The cost is read at the old slotCount and consumed as Crystals before slotCount
			// grows; this method does not call SaveAndApply.
			var priceOfPurchase = GetCostOfNextSlotPurchase();
			parent.funds.Consume(new Funds.Price(CurrencyType.Crystal, priceOfPurchase), null, "ArtifactSlotPurchase", "Artifacts");

			slotCount++;

			if (onArtifactSlotPurchased != null)
			{
				onArtifactSlotPurchased();
			}

			return true;
		}

		/// <summary>
		/// Both the affordability check and the item's own CanUpgrade must pass; the price is read
		/// before Upgrade, so the amount charged is the one shown before the item changes.
		/// </summary>
		public bool Upgrade(ArtifactItem artifactItem)
		{
			if (!CanAffordUpgrade(artifactItem) || !artifactItem.CanUpgrade())
			{
				return false;
			}

			var artifactPrice = artifactItem.GetUpgradePrice();
			parent.funds.Consume(new Funds.Price(CurrencyType.Crystal, artifactPrice), null, "ArtifactUpgrade", "Artifacts");

			artifactItem.Upgrade();

			if (onArtifactUpgraded != null)
			{
				onArtifactUpgraded(artifactItem);
			}

			SaveAndApply();

			return true;
		}

		public bool Equip(ArtifactItem artifactItem)
		{
			if (!CanEquipNewArtifact())
			{
				return false;
			}

			// Equipping goes through the item's Upgrade; EquipIndex is computed afterwards as the
			// equipped non-subscription count minus one, so if the item now counts as owned and
			// two others were equipped, it gets index 2.
			artifactItem.Upgrade();

			artifactItem.EquipIndex = GetCountOfEquippedNonSubscriptionArtifacts() - 1;

			if (onArtifactEquipped != null)
			{
				onArtifactEquipped(artifactItem);
			}

			SaveAndApply();

			return true;
		}

		public bool Sell(ArtifactItem artifactItem)
		{
			if (!artifactItem.CanSell())
			{
				return false;
			}

			// Return Crystals.
			parent.funds.Add(new Funds.Price(CurrencyType.Crystal, GetCompleteSellPrice(artifactItem)), ArtifactSellCategory);

			// Sell artifact.
			artifactItem.Sell();

			// Renumbers the equipped items in their EquipIndex order so the indices stay 0..n-1:
			// with the item at index 1 no longer equipped, 0 and 2 become 0 and 1.
			var equippedArtifacts = GetEquippedArtifacts();
			for (var i = 0; i < equippedArtifacts.Count; i++)
			{
				equippedArtifacts[i].EquipIndex = i;
			}

			if (onArtifactSold != null)
			{
				onArtifactSold(artifactItem);
			}

			SaveAndApply();

			return true;
		}

		public double GetCompleteSellPrice(ArtifactItem artifactItem)
		{
			var itemSellPrice = artifactItem.GetSellPrice();
			return itemSellPrice;
		}

		/// <summary>
		/// The cost grows eightfold per slot, computed in float and then rounded: slot 1 costs 10,
		/// slot 2 costs 80, slot 3 costs 640.
		/// </summary>
		public double GetCostOfSlotPurchase(int slotNumber)
		{
			return Math.Round((double)(10f * Mathf.Pow(8f, slotNumber - 1)));
		}

		public double GetCostOfNextSlotPurchase()
		{
			// With no slots bought, slotCount 0 asks for slot 1, which costs 10.
			return GetCostOfSlotPurchase(slotCount + 1);
		}

		public int GetCountOfEquippedNonSubscriptionArtifacts()
		{
			var allItems = GetAllArtifacts();
			var equippedCount = 0;

			for (var i = 0; i < allItems.Count; i++)
			{
				var item = allItems[i];
				if (!item.IsSubscriptionItem && IsOwned(item))
				{
					equippedCount++;
				}
			}

			return equippedCount;
		}

		/// <summary>
		/// True when discovered, unowned artifacts outnumber free slots: 2 discovered, 3 slots and
		/// 2 equipped gives 2 &gt; 1.
		/// </summary>
		public virtual bool CanPurchaseNewSlot()
		{
			return GetDiscoveredArtifactsCount() > SlotCount - GetCountOfEquippedNonSubscriptionArtifacts();
		}

		/// <summary>
		/// Returns a fresh list on each call, so callers can sort or filter it without changing the
		/// dictionary.
		/// </summary>
		public virtual List<ArtifactItem> GetAllArtifacts()
		{
			var allItems = new List<ArtifactItem>(artifactItems.Values);
			return allItems;
		}

		public List<ArtifactItem> GetSortedListOfAllArtifacts()
		{
			// This doesn't sort the internal artifactItems dictionary, only the returned array.
			var allItems = GetAllArtifacts();
			allItems.Sort((ArtifactItem item1, ArtifactItem item2) => { return ((int)item1.stats.id).CompareTo((int)item2.stats.id); });

			return allItems;
		}

		public virtual List<ArtifactItem> GetOwnedSubscriptionArtifacts()
		{
			var allItems = GetAllArtifacts();
			var equippedItems = allItems.FindAll((item) => { return (item.IsSubscriptionItem && IsOwned(item)); });

			return equippedItems;
		}

		/// <summary>
		/// Without includeSubscriptions, only owned non-subscription items appear, ordered by
		/// EquipIndex. With it, items whose subscription is active come first, ordered by
		/// subscriptionId, and all the others follow by EquipIndex.
		/// </summary>
		public virtual List<ArtifactItem> GetEquippedArtifacts(bool includeSubscriptions = false)
		{
			var allItems = GetAllArtifacts();
			var equippedItems = allItems.FindAll((item) => { return (includeSubscriptions || !item.IsSubscriptionItem) && IsOwned(item); });
			equippedItems.Sort((ArtifactItem item1, ArtifactItem item2) =>
			{
				if (includeSubscriptions)
				{
					var isItem1Subscribed = IsSubscribedItem(item1);
					var isItem2Subscribed = IsSubscribedItem(item2);

					if (isItem1Subscribed && !isItem2Subscribed)
					{
						return -1;
					}

					if (!isItem1Subscribed && isItem2Subscribed)
					{
						return 1;
					}

					if (isItem1Subscribed && isItem2Subscribed)
					{
						return ((int)item1.stats.subscriptionId).CompareTo((int)item2.stats.subscriptionId);
					}
				}

				return item1.EquipIndex.CompareTo(item2.EquipIndex);
			});

			return equippedItems;
		}

		/// <summary>
		/// Unowned subscription items that CanPromoSubscription allows for parent.
		/// </summary>
		public virtual List<ArtifactItem> GetSubscriptionPromoArtifacts()
		{
			var allItems = GetAllArtifacts();
			var subscriptionPromos = allItems.FindAll((item) => { return (item.IsSubscriptionItem && !IsOwned(item) && IsSubscriptionPromoItem(item)); });

			return subscriptionPromos;
		}

		public virtual List<ArtifactItem> GetDiscoveredArtifacts()
		{
			var allItems = GetAllArtifacts();
			var discoveredItems = allItems.FindAll((item) => { return IsArtifactDiscovered(item); });

			return discoveredItems;
		}

		/// <summary>
		/// Discovered means unlocked, not owned and not a subscription item; GetDiscoveredArtifacts
		/// and GetDiscoveredArtifactsCount both use this test.
		/// </summary>
		protected bool IsArtifactDiscovered(ArtifactItem item)
		{
			return !IsOwned(item) && item.IsUnlocked && !item.IsSubscriptionItem;
		}

		public virtual int GetDiscoveredArtifactsCount()
		{
			var discoveredCount = 0;
			var allItems = GetAllArtifacts();

			for (var i = 0; i < allItems.Count; i++)
			{
				if (IsArtifactDiscovered(allItems[i]))
				{
					discoveredCount++;
				}
			}

			return discoveredCount;
		}

		/// <summary>
		/// Locked non-subscription items.
		/// </summary>
		public virtual List<ArtifactItem> GetUndiscoveredArtifacts()
		{
			var allItems = GetAllArtifacts();
			var discoveredItems = allItems.FindAll((item) => { return (!item.IsUnlocked && !item.IsSubscriptionItem); });

			return discoveredItems;
		}

		/// <summary>
		/// Unlike IsArtifactDiscovered, this filter doesn't exclude subscription items, and it adds
		/// the map location check.
		/// </summary>
		public virtual List<ArtifactItem> GetDiscoveredArtifactsInLocation(MapLocationId mapLocationId)
		{
			var allItems = GetAllArtifacts();
			var discoveredInLocationItems = allItems.FindAll((item) => { return (!IsOwned(item) && item.IsUnlocked && item.IsUnlockedDuringMapLocation(mapLocationId)); });

			return discoveredInLocationItems;
		}

		public void MarkChangesAsSeen()
		{
			// Saves only when the flag actually changes.
			if (hasUnseenChanges)
			{
				hasUnseenChanges = false;
				SaveAndApply();
			}
		}

		/// <summary>
		/// False both for an unknown id and for an item that declines gacha.
		/// </summary>
		public bool IsPrizeAvailableForGacha(string artifactId)
		{
			var artifact = GetArtifactByStringId(artifactId);
			return artifact != null && artifact.IsAvailableForGacha();
		}

		/// <summary>
		/// Returns without effect for a null prize, a prize with no linked artifact, or an id with
		/// no item; otherwise the item applies the prize itself.
		/// </summary>
		public virtual void GivePrize(GachaPrize gachaPrize)
		{
			if (gachaPrize == null)
			{
				return;
			}

			if (gachaPrize.linkedArtifact == null)
			{
				return;
			}

			var artifact = GetArtifactByStringId(gachaPrize.linkedArtifact.commonStats.IdString);
			if (artifact == null)
			{
				return;
			}

			artifact.GivePrize(gachaPrize);
		}

		public ArtifactItem GetGachaPrize(GachaPrizeStats prizeStats)
		{
			var artifact = GetArtifactByStringId(prizeStats.artifactIdString);
			if (artifact == null)
			{
				return null;
			}

			// amount is cast to int, so a fractional amount is truncated; an unknown id gives null
			// above.
			return artifact.CreateUpgradedVersion((int)prizeStats.amount);
		}

		public bool IsOwned(ArtifactItem item)
		{
			// Delegates to the item with parent; a null item gives false.
			return item != null && item.IsOwnedOrSubscribed(parent);
		}

		private bool IsSubscribedItem(ArtifactItem item)
		{
			return item != null && item.IsSubscriptionItem && item.HasSubscription(parent);
		}

		private bool IsSubscriptionPromoItem(ArtifactItem item)
		{
			return item != null && item.IsSubscriptionItem && item.CanPromoSubscription(parent);
		}

		/// <summary>
		/// Adds a fresh ArtifactItem for every ArtifactId that has no entry or only a null one.
		/// </summary>
		private void InitAllMissingArtifacts()
		{
			var allArtifactValues = (ArtifactId[])Enum.GetValues(typeof(ArtifactId));
			foreach (var artValue in allArtifactValues)
			{
				if (!artifactItems.ContainsKey(artValue) || artifactItems[artValue] == null)
				{
					artifactItems[artValue] = new ArtifactItem(artValue);
				}
			}
		}

		public override void Save()
		{
			// The flag and the slot count go into one record under the general id, while the
			// dictionary saves the items under its own prefix.
			var artSave = new ArtifactsSave() {
				hasUnseenChanges = hasUnseenChanges,
				slotCount = slotCount
			};
			saveSerializer.Set<ArtifactsSave>(GetGeneralSaveID(), artSave);

			artifactItems.Save();
		}

		public override void Load()
		{
			var loaded = saveSerializer.Get<ArtifactsSave>(GetGeneralSaveID(), null);
			Init(loaded);
			artifactItems.Load();
			InitAllMissingArtifacts();

			// A stored count below the equipped count, for example 2 with 3 equipped, is raised to
			// 3 so the equipped total never exceeds slotCount.
			slotCount = Mathf.Max(GetCountOfEquippedNonSubscriptionArtifacts(), slotCount);
		}

		public override void OnInitialLoadDone()
		{
			// Runs after loading so subscription items' levels match the current subscriptions.
			RefreshSubscriptionItemUpgradeLevels();
		}

		public override void Reset()
		{
			saveSerializer.Delete<ArtifactsSave>(GetGeneralSaveID());
			artifactItems.Reset();
			// Afterwards every ArtifactId again has a fresh item.
			InitAllMissingArtifacts();
		}

		/// <summary>
		/// Persisted record for the two scalar fields; the items are stored separately by the
		/// dictionary.
		/// </summary>
		[Serializer.PersistClass]
		public class ArtifactsSave
		{
			public bool hasUnseenChanges;
			public int slotCount;
		}
	}
}

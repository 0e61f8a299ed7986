using Serializer;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// Mutable model containing all the state variables of the Ark, such as which slots were activated and save logic.
	[PersistClass]
	public class ArkState : SaveBase
	{
		public static Action onOpenArk;
		public static Action onCloseArk;
		public static Action onPrizesMarkedAsClaimed;

		/// <summary>
		/// Fixed slot count; Init always builds slotLevels with exactly this many entries.
		/// </summary>
		public static readonly int SLOT_COUNT = 4;

		/// The highest opened level. May be 0 when playing before first Ark reset, for which condition IsOpen becomes false.
		public int openedLevel;
		public List<int> slotLevels { get; private set; }

		public int levelOrbProgress { get; private set; }
		public int shownOrbProgress { get; private set; }

		public bool hasFlushSlot { get; private set; }
		public int flushSlotIndex { get; private set; }

		/// Classes wrapping general data about a set of prizes obtained from a Gacha - what the Gacha was and what prizes were left to claim.
		public class SavedGacha
		{
			public GachaId queuedGacha;
			public GachaId queuedArtifactGacha;
			public int randomSeed;
			public int amountOfPrizes;
		}

		/// Contains the data for a gacha that was activated, but whose prize was not claimed.
		private SavedGacha savedGacha;

		public string persistedQueuedGacha;
		public string persistedQueuedArtifactGacha;
		public int persistedRandomSeed;
		public int persistedAmountOfPrizes;
		
		public bool IsOpen
		{
			get
			{
				return openedLevel > 0;
			}
		}

		private static readonly string saveID = "ArkState";

		/// The constructor initializes the fields to their defaults.
		public ArkState() : base(null,true,true)
		{
			Init();
		}

		/// The constructor also initializes the fields to their defaults.
		public ArkState(Serializer saveSerializer, bool isPlainData) : base(saveSerializer, isPlainData)
		{
			Init();
		}

		/// Initializes the fields to their defaults, then copies them from #arkState if one is given.
		private void Init(ArkState arkState = null)
		{
			openedLevel = 0;
			// Copied data is clamped to at least 0, and entries beyond SLOT_COUNT are ignored.
			slotLevels = new List<int>(SLOT_COUNT);
			for (int i = 0; i < SLOT_COUNT; i++)
			{
				slotLevels.Add(0);
			}
			hasFlushSlot = false;
			flushSlotIndex = 0;
			levelOrbProgress = 0;
			shownOrbProgress = 0;
			savedGacha = null;

			if (arkState != null)
			{
				openedLevel = Mathf.Max(0, arkState.openedLevel);

				if (arkState.slotLevels != null)
				{
					for (int i = Mathf.Min(SLOT_COUNT, arkState.slotLevels.Count), j = 0; j < i; j++)
					{
						slotLevels[j] = Mathf.Max(0, arkState.slotLevels[j]);
					}
				}

				hasFlushSlot = arkState.hasFlushSlot;
				flushSlotIndex = arkState.flushSlotIndex;
				levelOrbProgress = arkState.levelOrbProgress;
				shownOrbProgress = arkState.shownOrbProgress;
				// savedGacha is shared by reference, not copied.
				savedGacha = arkState.savedGacha;
			}
		}

		/// Simultaneously opens this state or informs it couldn't be opened
		public bool Open()
		{
			if (CanOpen() && LocalPlayer.data.funds.Consume(new Funds.Price(CurrencyType.Orbs, GetOrbOpenCost())))
			{
				// Opening pays the orbs, wipes all previous progress before setting level 1, and
				// the reset counter goes up before the save.
				Init();
				openedLevel = 1;
				LocalPlayer.data.counters.Increment(CounterType.Resets);
				SaveAndApply();
				if (onOpenArk != null)
					onOpenArk();
				return true;
			}
			return false;
		}

		/// Simultaneously closes this state or informs it couldn't be closed
		public bool Close()
		{
			if (IsOpen)
			{
				Init();
				SaveAndApply();
				if (onCloseArk != null)
					onCloseArk();
				return true;
			}
			return false;
		}

		public bool CanOpen()
		{
			int orbOpenCost = GetOrbOpenCost();
			return !IsOpen && LocalPlayer.data.funds.orbs.Get() >= orbOpenCost;
		}

		/// Informs whether the player can pay for the cost of activating this slot.
		public bool CanAffordSlot(GachaId gachaId)
		{
			GachaStats gachaStats = SheetDataIndex.Instance().gachaStatsTable.GetStats(gachaId);
			int costToActivate = gachaStats.cost;
			int gold = 0;

			// Gold is always 0, so only slots costing 0 or less pass this check. Gold-currency
			// slots pass CanActivateSlot anyway.
			return costToActivate <= gold;
		}

		private bool CheckForFTUEActivationConditions(GachaId gachaId)
		{
			// Before the second reset, only slots costing exactly 1 orb can be activated.
			if (LocalPlayer.data.counters.Get(CounterType.Resets) >= 2)
			{
				return true;
			}

			GachaStats gachaStats = SheetDataIndex.Instance().gachaStatsTable.GetStats(gachaId);
			return (gachaStats.costCurrency == CurrencyType.Orbs && gachaStats.cost == 1);
		}

		/// Essentially calls CanAffordSlot, taking the Gold slot also into consideration.
		public bool CanActivateSlot(GachaId gachaId)
		{
			return CheckForFTUEActivationConditions(gachaId) && (CanAffordSlot(gachaId) || SheetDataIndex.Instance().gachaStatsTable.GetStats(gachaId).costCurrency == CurrencyType.Gold);
		}


		/// Executes the activation process (paying for it, if necessary, and saving ArkState). Returns if the activation process was started.
		public bool ActivateSlot(GachaId gachaId, GachaId artifactGachaId, int amountOfPrizes, Action<bool> onDone)
		{
			if (IsOpen && CanActivateSlot(gachaId))
			{
				GachaStats gachaStats = SheetDataIndex.Instance().gachaStatsTable.GetStats(gachaId);

				Action<bool> onConsumeDone = (bool success) => {
					// On a successful payment, keeps a savedGacha with the prizes left to claim.
					if (success)
					{
						savedGacha = new SavedGacha() {
							queuedGacha = gachaId,
							queuedArtifactGacha = artifactGachaId,
							randomSeed = Environment.TickCount,
							amountOfPrizes = amountOfPrizes
						};
					}
					// onDone runs on failure too; savedGacha is set only after a successful
					// payment.
					onDone(success);
				};
				LocalPlayer.data.funds.Consume(new Funds.Price(gachaStats.costCurrency, gachaStats.cost), onConsumeDone, "arkSlot", "arkSlot");
				// Returns true once payment has started, even though the payment may still fail
				// later.
				return true;
			}
			return false;
		}

		public bool HasUnclaimedPrizes()
		{
			return (savedGacha != null);
		}

		public SavedGacha ClaimPrize()
		{
			// The prize stays saved until MarkPrizesAsClaimed is called, so calling this
			// repeatedly returns the same prize.
			return savedGacha;
		}

		/// Marks the savedGacha as awarded
		public void MarkPrizesAsClaimed()
		{
			savedGacha = null;
			SaveAndApply();
			if (onPrizesMarkedAsClaimed != null)
				onPrizesMarkedAsClaimed();
		}

		private bool IsOnLastArkLevel()
		{
			return openedLevel == SheetDataIndex.Instance().arkLevelStatsTable.GetMaxArkLevel();
		}

		/// Informs whether #index points to the last slot level
		public bool HasReachedMaxSlotLevel(int index)
		{
			// An index out of range, or a closed Ark, counts as maxed so callers skip it.
			if (!IsOpen || (index < 0 || index >= SLOT_COUNT))
				return true;
			return slotLevels[index] >= SheetDataIndex.Instance().arkLevelStatsTable.GetMaxSlotLevel(openedLevel);
		}

		/// Informs whether all the slots have reached maximum level.
		private bool HasAllSlotsOnMaxLevel()
		{
			if (IsOpen)
			{
				for (int i = 0; i < SLOT_COUNT; i++)
				{
					if (!HasReachedMaxSlotLevel(i))
						return false;
				}
			}
			// Returns true when the Ark is closed.
			return true;
		}

		public int GetSlotOrbCost(int index)
		{
			if (index < 0 || index >= SLOT_COUNT)
				return 0;
			return 1;
		}

		private int GetMaxLevelOrbProgress()
		{
			return SheetDataIndex.Instance().arkLevelStatsTable.GetFullOrbProgress(openedLevel);
		}

		private ArkLevelStats GetOpenedLevelStats()
		{
			return GetLevelStats(openedLevel);
		}

		private ArkLevelStats GetLevelStats(int level)
		{
			ArkLevelStats[] table = SheetDataIndex.Instance().arkLevelStatsTable.stats;
			return (level >= 0 && level < table.Length) ? table[level] : null;
		}

		public float GetLevelProgressPhase()
		{
			if (!IsOpen)
				return 0f;

			ArkLevelStats openedLevelStats = GetOpenedLevelStats();
			ArkLevelStats previousLevelStats = GetLevelStats(openedLevel - 1);
			// Progress is measured between the previous level's exit count and this level's.
			// Example: 10 to 30 with progress 20 gives 0.5. The end is at least 1, which avoids
			// dividing by zero at level 0.
			int levelEndProgress = openedLevelStats != null ? Mathf.Max(1, openedLevelStats.exitAccessOrbCount) : 1;
			int levelStartProgress = previousLevelStats != null ? Mathf.Max(0, previousLevelStats.exitAccessOrbCount) : 0;
			int progress = levelOrbProgress;
			return Mathf.Clamp01((float)(progress - levelStartProgress) / (float)(levelEndProgress - levelStartProgress));
		}

		/// Returns if the level progress bar in ArkUI is capped. Used to determine if its animation should be played.
		public bool HasFullLevelProgress()
		{
			if (!IsOpen || IsOnLastArkLevel())
				return false;

			int maxLevelProgress = GetMaxLevelOrbProgress();
			return levelOrbProgress >= maxLevelProgress;
		}

		public int GetOrbOpenCost()
		{
			int resets = LocalPlayer.data.counters.Get(CounterType.Resets);
			int[] orbOpenCosts = SheetDataIndex.Instance().balancingConstantStatsTable.meteorbOpenOrbCounts;
			// Resets past the end of the table reuse the last cost.
			return orbOpenCosts[Mathf.Clamp(resets, 0, orbOpenCosts.Length - 1)];
		}

		public void SetOrbProgressShown()
		{
			shownOrbProgress = 0;
		}

		public override void Save()
		{
			// The saved gacha is flattened into plain fields before serializing; with none, the
			// fields are blanked so stale data is not written.
			if (savedGacha != null)
			{
				persistedQueuedGacha = savedGacha.queuedGacha.ToString();
				persistedQueuedArtifactGacha = savedGacha.queuedArtifactGacha.ToString();
				persistedRandomSeed = savedGacha.randomSeed;
				persistedAmountOfPrizes = savedGacha.amountOfPrizes;
			}
			else
			{
				persistedQueuedGacha = String.Empty;
				persistedQueuedArtifactGacha = String.Empty;
				persistedRandomSeed = 0;
				persistedAmountOfPrizes = 0;
			}

			saveSerializer.Set(saveID, this);
		}

		public override void Load()
		{
		}

		public override void Reset()
		{
			// Deletes the stored data first and then restores the defaults in memory.
			saveSerializer.Delete<ArkState>(saveID);
			Init();
		}
	}
}

using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// Where a mode's journey stands: the current and the highest stage reached, the king's health
	/// phase and the milestone rewards collected. A journey reset starts the journey over at stage
	/// 1; the highest stage and the milestones are kept.
	/// </summary>
	public class Progress : SaveBase, IGameModeSavePart
	{
		public static Action<MilestoneDefinition> onMilestoneRewardCollected;
		public static Action onMaxStageProgressIncreased;
		public static Action onLocationRunStarted;

		[Serializer.PersistClass]
		public class ProgressSave
		{
			public ProgressionTrack track;
			public int stageNumber = 1;
			public int maxStageNumber = 1;
			public bool hasLocationRunning;
			public bool hasGivenMaxProgressReward;
			public double kingPhase = 1;
			public int kingPhaseStage;
			public List<int> collectedMilestones = new List<int>();
		}

		protected ProgressSave state;

		public Progress(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			Init();
		}

		protected virtual string GetSaveID()
		{
			return "Progress";
		}

		protected virtual void Init()
		{
			state = new ProgressSave();
		}

		/// <summary>
		/// The event's name on the event track, null on the others.
		/// </summary>
		protected virtual string contextName { get { return null; } }

		public int stageNumber { get { return state.stageNumber; } }

		public int maxStageNumber { get { return state.maxStageNumber; } }

		public bool hasLocationRunning { get { return state.hasLocationRunning; } }

		public StageDefinition CurrentStageDefinition
		{
			get { return new StageDefinition(state.track, state.stageNumber, contextName); }
		}

		public StageDefinition MaxStageDefinition
		{
			get { return new StageDefinition(state.track, state.maxStageNumber, contextName); }
		}

		StageList stageList
		{
			get { return Stages.GetStageList(state.track, contextName); }
		}

		/// <summary>
		/// Moves on to the next stage of the track; passing the highest stage so far is announced.
		/// </summary>
		public void AdvanceStage()
		{
			state.stageNumber++;
			// Reaching the first stage of a location means that the last one's run is passed.
			MapLocationStats location = CurrentStageDefinition.LocationStats;
			if (location != null && location.startStage == state.stageNumber)
			{
				state.hasLocationRunning = false;
			}
			if (state.stageNumber > state.maxStageNumber)
			{
				state.maxStageNumber = state.stageNumber;
				if (onMaxStageProgressIncreased != null)
				{
					onMaxStageProgressIncreased();
				}
			}
			Save();
		}

		public void JumpToMainProgress()
		{
			state.track = ProgressionTrack.Main;
			Save();
		}

		/// <summary>
		/// The player leaves the map for the current location's battle: its run starts, and lasts
		/// until its last stage is passed.
		/// </summary>
		public void StartLocationRun()
		{
			state.hasLocationRunning = true;
			SaveAndApply();
			if (onLocationRunStarted != null)
			{
				onLocationRunStarted();
			}
		}

		/// <summary>
		/// The track's last stage, which is played again, is won: the highest stage reached passes
		/// it.
		/// </summary>
		public void WinLastStageOfTrack()
		{
			if (state.maxStageNumber <= state.stageNumber)
			{
				state.maxStageNumber = state.stageNumber + 1;
				if (onMaxStageProgressIncreased != null)
				{
					onMaxStageProgressIncreased();
				}
				Save();
			}
		}

		public bool HasWonMaxMainProgressionStage()
		{
			return state.maxStageNumber > Stages.Main.MaxStageNumber;
		}

		/// <summary>
		/// True once, the first time it is asked after the last main stage has been won.
		/// </summary>
		public bool ShouldGiveMaxProgressReward()
		{
			if (!HasWonMaxMainProgressionStage() || state.hasGivenMaxProgressReward)
			{
				return false;
			}
			state.hasGivenMaxProgressReward = true;
			SaveAndApply();
			return true;
		}

		/// <summary>
		/// Whether the current main stage is the first of its map location and the location's run
		/// has not started.
		/// </summary>
		public bool IsNextStartingNewLocation()
		{
			MapLocationStats location = CurrentStageDefinition.LocationStats;
			return location != null && !state.hasLocationRunning && location.startStage == state.stageNumber;
		}

		#region King

		/// <summary>
		/// The king's health, as a part of its full health, that it starts with on the current
		/// stage: the last of the balancing's king health milestones that its health fell to here.
		/// </summary>
		public double GetKingStartHealthPhase()
		{
			return state.kingPhaseStage == state.stageNumber ? state.kingPhase : 1;
		}

		public void UpdateKingPhase(double healthPercent)
		{
			double phase = GetKingStartHealthPhase();
			double[] milestones = Balancing.Current.kingHealthMilestones;
			for (int i = 0; i < milestones.Length; ++i)
			{
				if (healthPercent <= milestones[i] && milestones[i] < phase)
				{
					phase = milestones[i];
				}
			}
			if (phase != GetKingStartHealthPhase())
			{
				state.kingPhase = phase;
				state.kingPhaseStage = state.stageNumber;
				Save();
			}
		}

		#endregion

		#region Milestones

		public bool IsMilestonePassed(MilestoneDefinition milestone)
		{
			return state.maxStageNumber > milestone.stageNumber;
		}

		public bool HasMilestoneRewardBeenCollected(MilestoneDefinition milestone)
		{
			return state.collectedMilestones.Contains(milestone.milestoneIndex);
		}

		bool IsMilestoneRewardCollectable(MilestoneDefinition milestone)
		{
			return IsMilestonePassed(milestone) && !HasMilestoneRewardBeenCollected(milestone);
		}

		/// <summary>
		/// Rewards are collected in order: the next is the first passed milestone not collected.
		/// </summary>
		public bool IsMilestoneRewardNextToCollect(MilestoneDefinition milestone)
		{
			foreach (MilestoneDefinition each in stageList.GetMilestoneStages())
			{
				if (IsMilestoneRewardCollectable(each))
				{
					return each.milestoneIndex == milestone.milestoneIndex;
				}
			}
			return false;
		}

		public bool HasMilestoneRewardToCollect()
		{
			foreach (MilestoneDefinition milestone in stageList.GetMilestoneStages())
			{
				if (IsMilestoneRewardCollectable(milestone))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The prizes of the milestone's gacha tier, scaled to the milestone's stage.
		/// </summary>
		public GachaPrize[] GetMilestoneRewards(MilestoneDefinition milestone)
		{
			GachaPrize[] prizes = Gachas.GetAllPossiblePrizes(milestone.gacha, milestone.gachaTier);
			var stage = new StageDefinition(state.track, milestone.stageNumber, contextName);
			foreach (GachaPrize prize in prizes)
			{
				prize.SetStageDefinition(stage);
			}
			return prizes;
		}

		/// <summary>
		/// Records the reward as collected; the prizes themselves are given by whoever showed them.
		/// </summary>
		public void CollectMilestoneReward(MilestoneDefinition milestone)
		{
			if (IsMilestoneRewardCollectable(milestone))
			{
				state.collectedMilestones.Add(milestone.milestoneIndex);
				SaveAndApply();
				if (onMilestoneRewardCollected != null)
				{
					onMilestoneRewardCollected(milestone);
				}
			}
		}

		#endregion

		void IGameModeSavePart.JourneyReset()
		{
			state.stageNumber = 1;
			state.hasLocationRunning = false;
			state.kingPhase = 1;
			state.kingPhaseStage = 0;
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public override void Save()
		{
			saveSerializer.Set<ProgressSave>(GetSaveID(), state);
		}

		public override void Load()
		{
			ProgressSave loaded = saveSerializer.Get<ProgressSave>(GetSaveID(), null);
			if (loaded != null)
			{
				state = loaded;
			}
			else
			{
				Init();
			}
		}

		public override void Reset()
		{
			saveSerializer.Delete<ProgressSave>(GetSaveID());
			Init();
		}
	}
}

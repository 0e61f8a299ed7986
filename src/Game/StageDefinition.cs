namespace Game
{
	/// <summary>
	/// One stage: its track, its 1-based number and, on the event track, the event's name.
	/// </summary>
	public class StageDefinition
	{
		public ProgressionTrack progressionTrack { get; private set; }

		public int StageNumber { get; private set; }

		public string ContextName { get; private set; }

		public StageDefinition(ProgressionTrack progressionTrack, int stageNumber, string contextName = null)
		{
			this.progressionTrack = progressionTrack;
			this.StageNumber = stageNumber;
			this.ContextName = contextName;
		}

		/// <summary>
		/// Another stage of the same track and context.
		/// </summary>
		public StageDefinition(StageDefinition other, int stageNumber) : this(other.progressionTrack, stageNumber, other.ContextName)
		{
		}

		/// <summary>
		/// The stage being played: the current stage of the active mode's progress.
		/// </summary>
		public static StageDefinition Current
		{
			get { return LocalPlayer.data.progress.CurrentStageDefinition; }
		}

		/// <summary>
		/// The stage that a reset now would be made from, which the reset rewards are scaled to.
		/// </summary>
		public static StageDefinition GetStageAfterReset(SaveData saveData)
		{
			return saveData.progress.CurrentStageDefinition;
		}

		public static StageDefinition GetStageAfterReset()
		{
			return GetStageAfterReset(LocalPlayer.data);
		}

		StageList StageList
		{
			get { return Stages.GetStageList(progressionTrack, ContextName); }
		}

		public bool IsLastStageOfTrack()
		{
			return StageNumber == StageList.MaxStageNumber;
		}

		public bool HasPassedLastStageOfTrack()
		{
			return StageNumber > StageList.MaxStageNumber;
		}

		public bool HasBoss()
		{
			return Stages.GetStageStats(this).bossEncounterId != EncounterId.None;
		}

		/// <summary>
		/// The map location of a main track stage; other tracks have none (null).
		/// </summary>
		public MapLocationStats LocationStats
		{
			get
			{
				return progressionTrack == ProgressionTrack.Main ? SheetDataIndex.Instance().mapLocationStatsTable.GetCurrentLocation(StageNumber) : null;
			}
		}

		public string LocalizedLocationName
		{
			get
			{
				MapLocationStats locationStats = LocationStats;
				return locationStats != null ? locationStats.GetLocalizedName() : string.Empty;
			}
		}

		/// <summary>
		/// Formats with {0} the stage number, {1} the location name, {2} the stage number within the
		/// location, {3} the location's stage count, {4} the context name and {5} the track's last
		/// stage number; "{0}/{5}" gives "12/400".
		/// </summary>
		public string FormatString(string format)
		{
			MapLocationStats locationStats = LocationStats;
			int stageInLocation = locationStats != null ? StageNumber - locationStats.startStage + 1 : StageNumber;
			int locationStageCount = locationStats != null ? locationStats.stageCount : StageList.MaxStageNumber;
			return string.Format(format, StageNumber, LocalizedLocationName, stageInLocation, locationStageCount, ContextName, StageList.MaxStageNumber);
		}
	}
}

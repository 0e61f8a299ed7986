namespace Game
{
	/// <summary>
	/// A prize of the given stats. Mites prizes with a modifier are scaled to the stage that
	/// they are given for (the reset stage).
	/// </summary>
	public class Prize
	{
		public PrizeStats stats;
		public double multiplier;
		public int resetStage;

		StageDefinition stage;

		public Prize(PrizeStats stats)
		{
			this.stats = stats;
		}

		public void SetStageDefinition(StageDefinition stage)
		{
			this.stage = stage;
			this.resetStage = stage.StageNumber;
		}

		/// <summary>
		/// The mites of a mites prize by the balancing of its stage's track, the mites of as many
		/// days for a time mites prize, otherwise the amount of the stats.
		/// </summary>
		public double ItemAmount
		{
			get
			{
				switch (stats.prizeType)
				{
				case PrizeType.Mites:
					BalancingValues balancing = stage != null ? Balancing.GetBalancing(stage.progressionTrack, stage.ContextName) : Balancing.Current;
					return balancing.CalculateMitePrize(this, LocalPlayer.data);
				case PrizeType.TimeMites:
					return LocalPlayer.data.heroes.CalculateTimeWarpMites(Balancing.Current, stats.amount);
				default:
					return stats.amount;
				}
			}
		}
	}
}

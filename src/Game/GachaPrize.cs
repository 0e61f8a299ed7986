namespace Game
{
	/// <summary>
	/// A prize drawn from a gacha; an artifact prize links the preview of the artifact that it
	/// upgrades.
	/// </summary>
	public class GachaPrize
	{
		public GachaPrizeStats stats { get; private set; }
		public ArtifactItem linkedArtifact { get; private set; }
		public Prize prize { get; private set; }

		public GachaPrize(GachaPrizeStats stats, ArtifactItem linkedArtifact)
		{
			this.stats = stats;
			this.linkedArtifact = linkedArtifact;
			this.prize = new Prize(new PrizeStats
			{
				prizeType = stats.prizeType,
				amount = (int)stats.amount,
				bigAmount = stats.amount,
				modifier = stats.modifier,
				itemId = stats.itemId.ToString()
			});
		}

		public bool hasArtifact
		{
			get { return linkedArtifact != null; }
		}

		public double ItemAmount
		{
			get { return prize.ItemAmount; }
		}

		public void SetStageDefinition(StageDefinition stage)
		{
			prize.SetStageDefinition(stage);
		}
	}
}

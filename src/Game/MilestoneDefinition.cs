namespace Game
{
	/// <summary>
	/// A milestone stage of a track and the prize draw that rewards reaching it.
	/// </summary>
	public class MilestoneDefinition
	{
		public int stageNumber;

		/// <summary>
		/// 0-based among the milestones of the track.
		/// </summary>
		public int milestoneIndex;

		public string gacha;

		public int gachaTier;
	}
}

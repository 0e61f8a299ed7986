namespace Game
{
	/// <summary>
	/// The time warps that JourneyBoosts offers.
	/// </summary>
	public enum TimeWarpId
	{
		TimeWarpSmall,
	}
}

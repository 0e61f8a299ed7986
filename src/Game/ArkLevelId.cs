namespace Game
{
	/// <summary>
	/// The levels of the ark, by the ids of the ark levels sheet. ArkLevelStatsTable indexes its
	/// stats by this value.
	/// </summary>
	public enum ArkLevelId
	{
		ArkLevel0,
		ArkLevel1,
		ArkLevel2,
		ArkLevel3,
		ArkLevel4,
	}
}

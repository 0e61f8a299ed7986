namespace Game
{
	/// <summary>
	/// The gacha prizes that the sheets name (the quests' rewards, the gachas' prizes), in the order
	/// of the gacha prizes sheet: GachaPrizeStatsTable indexes by this value.
	/// </summary>
	public enum GachaPrizeId
	{
		QuestRewardGemsVS,
		QuestRewardGemsS,
		QuestRewardGemsM,
		QuestRewardGemsL,
		Gems50,
		Gems100,
		Gems250,
		Gems500,
		MitesOneDay,
		MitesThreeDays,
		MitesSevenDays,
		BossDefeatMites,
		SlugsInSpaceWhip,
		TheHillsHaveIceSlinger,
	}
}

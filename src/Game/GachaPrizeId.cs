namespace Game
{
	/// <summary>
	/// The gacha prizes that the sheets name (the quests' rewards).
	/// </summary>
	public enum GachaPrizeId
	{
		QuestRewardGemsVS,
		QuestRewardGemsS,
		QuestRewardGemsM,
		QuestRewardGemsL,
	}
}

namespace Game
{
	/// <summary>
	/// The gachas (prize draws) that the code names.
	/// </summary>
	public enum GachaId
	{
		BFFEventRewardGachaVE,
		BFFEventRewardGachaE,
		BFFEventRewardGachaM,
		BFFEventRewardGachaH,
		BFFEventRewardGachaVH,
		BFFEventRewardGachaI,
		BFFEventRewardGachaT,
	}
}

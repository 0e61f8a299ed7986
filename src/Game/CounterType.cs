namespace Game
{
	/// <summary>
	/// The things that SharedCounters counts.
	/// </summary>
	public enum CounterType
	{
		Resets,
		DefeatedBosses,
		FledBosses,
		LostBosses,
		QuestsCompleted,
		BombsUsed,
		TiredOfTappingShown,
		AppRatePopupShown,
		AppRated,
	}
}

namespace Game
{
	/// <summary>
	/// The ark powers, one for each power color, by the ids of the ark powers sheet. ArkPowerList
	/// indexes its stats by this value.
	/// </summary>
	public enum ArkPowerId
	{
		Green_AutoTapBoost,
		Purple_Fireball,
		Yellow_Tap2Mite,
		Red_Slugmageddon,
		Blue_Thunder,
	}
}

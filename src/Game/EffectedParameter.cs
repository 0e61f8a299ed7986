namespace Game
{
	/// <summary>
	/// What an ability changes: the values of the sheets' EffectedParameter columns and those the code names.
	/// </summary>
	public enum EffectedParameter
	{
		None,
		AllDamage,
		BossDamage,
		BossDuration,
		BossEnemyHealthMultiplier,
		CoinStormEffectiveness,
		ColorAttackSpeed,
		ColorDamage,
		ColorPowerDamage,
		CooldownSpeed,
		CriticalTapChance,
		CrystalDrop,
		Evolution,
		FiendDamage,
		HugeAttack,
		ItemDrop,
		LootMitesDrop,
		MaximumOfflineTime,
		MitesDrop,
		NormalEnemyHealthMultiplier,
		OfflineMites,
		Randomized,
		SingleAttackSpeed,
		SingleDamage,
		TapDamage,
		TapDamageDPSBonus,
		TreasureChance,
		// the active abilities' own effects
		AutoTap,
		Tap2Mite,
		TimedAutoAttack,
	}
}

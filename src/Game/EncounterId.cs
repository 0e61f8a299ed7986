namespace Game
{
	/// <summary>
	/// The rows of the encounters sheet, in its order: EncounterStatsTable indexes by this value.
	/// </summary>
	public enum EncounterId
	{
		Devourer,
		DevourerFTUE1,
		DevourerFTUE2,
		Dumbie,
		Facie,
		Lola,
		Pawn,
		Pepe,
		Pikku,
		Rook,
		Frankie,
		PawnCouple,
		PikkuTeam,
		PikkuFullTeam,
		King,
		TemperRescue,
		TripleRescue,
		Devourer_Alt_Fire,
		Slugula,
		Kraken,
		RockSlug,
		Jelly,
		Devourer_Alien,
		Queen_Ice,
		Franke_Special,
		None,
	}
}

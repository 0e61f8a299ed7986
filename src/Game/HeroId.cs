namespace Game
{
	/// <summary>
	/// The heroes that the sheets name (the quests' targets), the tap skill and the whole team (ALLFIENDS).
	/// </summary>
	public enum HeroId
	{
		TEMPER,
		BRITTLE,
		KWINCY,
		BOB,
		HOWIE,
		GENE,
		WHISPER,
		TANTRUM,
		JOJO,
		EDWARD,
		LAPOLEON,
		BO,
		BUGGLES,
		DENNIS,
		GORDON,
		KARMA,
		MOOSE,
		NEWT,
		NOG,
		VEGA,
		TAPSKILL,
		ALLFIENDS,
	}
}

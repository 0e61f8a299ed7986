using System;

namespace Game
{
	/// <summary>
	/// The stats of a hero in the main game, from the fiend stats sheet.
	/// </summary>
	[Serializable]
	public class HeroStats : HeroStatsBase
	{
	}
}

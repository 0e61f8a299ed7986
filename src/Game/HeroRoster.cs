namespace Game
{
	/// <summary>
	/// Finds the stats that a hero id has in the current game.
	/// </summary>
	public static class HeroRoster
	{
		/// <summary>
		/// Looks the stats up again on each read of Target, so a holder always gets the current
		/// ones.
		/// </summary>
		public class CurrentHeroStatsHandle
		{
			readonly string id;

			public CurrentHeroStatsHandle(string id)
			{
				this.id = id;
			}

			public HeroStatsBase Target
			{
				get { return GetCurrentStats(id); }
			}
		}

		public static CurrentHeroStatsHandle GetCurrentHeroStatsHandle(string id)
		{
			return new CurrentHeroStatsHandle(id);
		}

		public static HeroStatsBase GetCurrentStats(string id)
		{
			return SheetDataIndex.Instance().heroStatsTable.GetStats(id);
		}
	}
}

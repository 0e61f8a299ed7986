using UnityEngine;

namespace Game
{
	/// <summary>
	/// The heroes of the fiend stats sheet, with the tap skill (TAPSKILL) and the whole team
	/// (ALLFIENDS), by their HeroId names.
	/// </summary>
	public class HeroStatsTable : ScriptableObject
	{
		public HeroStats[] stats;

		/// <summary>
		/// An unknown id logs a warning and returns null.
		/// </summary>
		public HeroStats GetStats(string id)
		{
			for (int i = 0; i < stats.Length; i++)
			{
				if (stats[i].id == id)
				{
					return stats[i];
				}
			}

			Debug.LogWarning("No hero stats with id '" + id + "'");
			return null;
		}
	}
}

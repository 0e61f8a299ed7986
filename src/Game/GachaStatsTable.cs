using UnityEngine;

namespace Game
{
	/// <summary>
	/// The gachas by name. The sheets name more gachas than GachaId holds (milestone and rescue
	/// gachas), so they are looked up by their name.
	/// </summary>
	public class GachaStatsTable : ScriptableObject
	{
		public GachaStats[] stats;

		public GachaStats GetStats(string id)
		{
			foreach (GachaStats gacha in stats)
			{
				if (gacha.id == id)
				{
					return gacha;
				}
			}
			Debug.LogWarning("No gacha stats with id '" + id + "'");
			return null;
		}

		public GachaStats GetStats(GachaId id)
		{
			return GetStats(id.ToString());
		}
	}
}

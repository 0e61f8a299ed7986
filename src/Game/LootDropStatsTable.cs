using UnityEngine;

namespace Game
{
	/// <summary>
	/// The loot drop table of the index. The sheets of this build have no loot drop sheet, so
	/// it holds nothing.
	/// </summary>
	public class LootDropStatsTable : ScriptableObject
	{
	}
}

using UnityEngine;

namespace Game
{
	/// <summary>
	/// The items table of the index. Nothing reads it yet.
	/// </summary>
	public class ItemStatsTable : ScriptableObject
	{
	}
}

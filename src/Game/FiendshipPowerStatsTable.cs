using UnityEngine;

namespace Game
{
	/// <summary>
	/// A table of the sheet data index that the game does not read yet.
	/// </summary>
	public class FiendshipPowerStatsTable : ScriptableObject
	{
	}
}

using UnityEngine;

namespace Game
{
	/// <summary>
	/// The artifacts of every event, in the sheet's order.
	/// </summary>
	public class EventArtifactStatsTable : ScriptableObject
	{
		public EventArtifactStats[] stats;
	}
}

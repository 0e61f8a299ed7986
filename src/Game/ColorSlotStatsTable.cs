using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The color slots of the powers, one for each PowerColor, from the color slots sheet.
	/// </summary>
	public class ColorSlotStatsTable : ScriptableObject
	{
		public ColorSlotStats[] stats;
	}

	[Serializable]
	public class ColorSlotStats
	{
		public string id;
		public PowerColor powerColor;
		public float cooldownTime;
	}
}

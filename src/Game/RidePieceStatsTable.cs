/*
 * Ride piece stats indexed by the integer value of RidePieceId. The string overload parses the
 * name into the enum and defers to the enum overload. Unknown names and out-of-range values both
 * log a warning and return null.
 */
using System;
using UnityEngine;

namespace Game
{
	public class RidePieceStatsTable : ScriptableObject
	{
		public RidePieceStats[] stats;

		public RidePieceStats GetStats(string id)
		{
			RidePieceStats result = null;
			try
			{
				result = GetStats((RidePieceId)Enum.Parse(typeof(RidePieceId), id));
			}
			catch (ArgumentException)
			{
				Debug.LogWarning("No Ride Piece stats with id '" + id + "'");
			}
			return result;
		}

		public RidePieceStats GetStats(RidePieceId id)
		{
			int idInt = (int)id;
			if (idInt >= 0 && idInt < this.stats.Length)
			{
				return this.stats[idInt];
			}
			Debug.LogWarning("No Ride Piece stats with id '" + id + "'");
			return null;
		}
	}
}

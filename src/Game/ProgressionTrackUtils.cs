using System;

namespace Game
{
	public static class ProgressionTrackUtils
	{
		/// <summary>
		/// Every track in the order of its value, so Tracks[(int)track] is track.
		/// </summary>
		public static readonly ProgressionTrack[] Tracks = (ProgressionTrack[])Enum.GetValues(typeof(ProgressionTrack));
	}
}

using System;

namespace Game
{
	/// <summary>
	/// A set of GameModeIds: each id is the bit of its value (IdMask.IdToMask).
	/// </summary>
	[Flags]
	public enum GameModeIdMask
	{
		None = 0,
		Main = 1 << (int)GameModeId.Main,
		Event = 1 << (int)GameModeId.Event,
	}
}

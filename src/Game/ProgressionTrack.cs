namespace Game
{
	/// <summary>
	/// The tracks of stages that the player progresses along.
	/// </summary>
	public enum ProgressionTrack
	{
		Main,
		Event,
		Lootballoon,
	}
}

namespace Game
{
	/// <summary>
	/// Whether an artifact item belongs to the main game or to an event.
	/// </summary>
	public enum ArtifactItemType
	{
		MainGame,
		Event,
	}
}

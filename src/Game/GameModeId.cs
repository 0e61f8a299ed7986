namespace Game
{
	/// <summary>
	/// The play modes that GameModes holds: the main journey and the running event.
	/// </summary>
	public enum GameModeId
	{
		Main,
		Event,
	}
}

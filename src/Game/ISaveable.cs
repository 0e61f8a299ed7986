namespace Game
{
	/// <summary>
	/// A part of the player's save: written to and read from its serializer, and reset to a new
	/// player's state.
	/// </summary>
	public interface ISaveable
	{
		void Save();
		void Load();
		void Reset();
	}

	/// <summary>
	/// A part that catches up when the game comes back from the background.
	/// </summary>
	public interface IReloadable
	{
		void ReloadOnGameResume(bool wasInBackground, double offlineTime);
	}

	/// <summary>
	/// A part that runs every frame.
	/// </summary>
	public interface IUpdateable
	{
		void Update(float dt);
	}

	/// <summary>
	/// A part that each game mode holds on its own.
	/// </summary>
	public interface IGameModeSavePart
	{
		void JourneyReset();
		void PostJourneyReset();
		void OnSwitchedToMode();
	}
}

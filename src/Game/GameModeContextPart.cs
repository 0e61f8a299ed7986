namespace Game
{
	/// <summary>
	/// Data that differs by context (track and event name), such as balancing or stage lists. A
	/// context puts its parts in use when its mode is activated.
	/// </summary>
	public abstract class GameModeContextPart
	{
		public abstract void UseInCurrentContext();
	}
}

namespace Game
{
	/// <summary>
	/// A game mode's part whose values depend on the mode's current context, such as the running event.
	/// </summary>
	public interface IContextDependentSavePart
	{
		void SetContext(GameModeContext context);
	}
}

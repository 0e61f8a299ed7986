namespace Game
{
	/// <summary>
	/// A removed part of the player's data, still named by RemovedLocalPlayer.
	/// </summary>
	public class StageSpecials
	{
	}
}

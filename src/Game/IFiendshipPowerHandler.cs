namespace Game
{
	/// <summary>
	/// Gives the reward of a fiendship power that does more than its stats say.
	/// </summary>
	public interface IFiendshipPowerHandler
	{
		FiendshipPowerId GetPowerId();

		void CreateReward(SaveData parentData, bool isDoubled);

		void GiveReward(SaveData parentData);

		string GetLocalizedDescription(bool isDoubled, int innerRichTextSize);
	}
}

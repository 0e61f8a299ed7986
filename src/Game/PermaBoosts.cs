namespace Game
{
	/// <summary>
	/// The main mode's permanent boosts. They outlive journey resets, and nothing is kept for them
	/// yet, so saving, loading and resetting do nothing.
	/// </summary>
	public class PermaBoosts : SaveBase, IGameModeSavePart
	{
		public PermaBoosts(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		void IGameModeSavePart.JourneyReset()
		{
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public override void Save()
		{
		}

		public override void Load()
		{
		}

		public override void Reset()
		{
		}
	}
}

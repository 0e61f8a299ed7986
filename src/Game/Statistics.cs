/*
 * Keeps the player's tap count and purchase tier as one record under a fixed save key, written,
 * read and deleted through the serializer from the base class.
 */
namespace Game
{
	/// <summary>
	/// Play statistics of the player: taps made, and the tier of money spent (0: never bought).
	/// </summary>
	[Serializer.PersistClass]
	public class Statistics : SaveBase
	{
		static readonly string saveID = "Statistics";

		[Serializer.PersistField]
		public long tapCount;

		[Serializer.PersistField]
		public int purchaseTier;

		public Statistics() : base(null, true, true)
		{
		}

		public Statistics(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		public void AddTap()
		{
			tapCount++;
		}

		public override void Save()
		{
			saveSerializer.Set(saveID, this);
		}

		public override void Load()
		{
			Statistics loaded = saveSerializer.Get<Statistics>(saveID, null);
			// When the read yields null, both fields fall back to 0.
			tapCount = loaded != null ? loaded.tapCount : 0;
			purchaseTier = loaded != null ? loaded.purchaseTier : 0;
		}

		public override void Reset()
		{
			// Deleting the stored record as well as zeroing the fields means a later Load also
			// gives zeros.
			saveSerializer.Delete<Statistics>(saveID);
			tapCount = 0;
			purchaseTier = 0;
		}
	}
}

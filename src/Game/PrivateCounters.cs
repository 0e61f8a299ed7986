/*
 * Keeps a count per private counter type under one save key: each Increment adds one and saves at
 * once, Load reads the counts back, and Reset deletes the saved entry and starts over with no
 * counts.
 */
namespace Game
{
	public enum PrivateCounterType
	{
		IAPPurchasesMade,
	}

	/// <summary>
	/// Counts that stay on this player's private save, such as purchases made.
	/// </summary>
	public class PrivateCounters : SaveBase
	{
		static readonly string saveID = "PrivateCounters";

		SerializableDictionary<PrivateCounterType, int> counts = new SerializableDictionary<PrivateCounterType, int>();

		public PrivateCounters(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		public void Increment(PrivateCounterType type)
		{
			int count;
			// A type with no count yet reads as 0 here, so its first increment stores 1.
			counts.TryGetValue(type, out count);
			counts[type] = count + 1;
			SaveAndApply();
		}

		public override void Save()
		{
			counts.Save(saveSerializer, saveID);
		}

		public override void Load()
		{
			counts.Load(saveSerializer, saveID);
		}

		public override void Reset()
		{
			SerializableDictionary<PrivateCounterType, int>.DeleteSave(saveSerializer, saveID);
			counts = new SerializableDictionary<PrivateCounterType, int>();
		}
	}
}

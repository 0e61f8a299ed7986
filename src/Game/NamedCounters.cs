namespace Game
{
	/// <summary>
	/// Counters kept by name, for counts that the sheets and UI name rather than the code.
	/// </summary>
	public class NamedCounters : SaveBase, IGameModeSavePart
	{
		static readonly string saveID = "NamedCounters";

		SerializableDictionary<string, int> counts;

		public NamedCounters(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			counts = new SerializableDictionary<string, int>();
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

		/// <summary>
		/// A name never counted (or null) gives 0.
		/// </summary>
		public int Get(string name)
		{
			int count;
			return name != null && counts.TryGetValue(name, out count) ? count : 0;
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
			SerializableDictionary<string, int>.DeleteSave(saveSerializer, saveID);
			counts.Clear();
		}
	}
}

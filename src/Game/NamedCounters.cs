using System;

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
		/// A name never counted here reads the mode's shared counter of that name (a CounterType);
		/// any other name (or null) gives 0.
		/// </summary>
		public int Get(string name)
		{
			int count;
			CounterType type;
			if (name != null && counts.TryGetValue(name, out count))
			{
				return count;
			}
			return Enum.TryParse(name, out type) && gameModeParent != null ? gameModeParent.GetCounters().Get(type) : 0;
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

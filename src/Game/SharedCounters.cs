using System;

namespace Game
{
	/// <summary>
	/// Counts of what the player has done (resets, bosses, quests, ...), kept across journeys.
	/// </summary>
	public class SharedCounters : SaveBase, IGameModeSavePart
	{
		public event Action<CounterType> onIncremented;

		SerializableDictionary<CounterType, int> counts;

		public SharedCounters(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
			counts = new SerializableDictionary<CounterType, int>();
		}

		protected virtual string GetSaveID()
		{
			return "Counters";
		}

		void IGameModeSavePart.JourneyReset()
		{
			// Counters outlive a journey.
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public int Get(CounterType type)
		{
			int count;
			return counts.TryGetValue(type, out count) ? count : 0;
		}

		public void Set(CounterType type, int count)
		{
			counts[type] = count;
			SaveAndApply();
		}

		public void Increment(CounterType type)
		{
			IncrementWithoutApplyingSave(type);
			ApplyChanges();
		}

		/// <summary>
		/// Counts and writes into the serializer; the save is persisted with the next apply.
		/// </summary>
		public virtual void IncrementWithoutApplyingSave(CounterType type)
		{
			counts[type] = Get(type) + 1;
			Save();
			if (onIncremented != null)
			{
				onIncremented(type);
			}
		}

		public override void Save()
		{
			counts.Save(saveSerializer, GetSaveID());
		}

		public override void Load()
		{
			counts.Load(saveSerializer, GetSaveID());
		}

		public override void Reset()
		{
			SerializableDictionary<CounterType, int>.DeleteSave(saveSerializer, GetSaveID());
			counts.Clear();
		}
	}
}

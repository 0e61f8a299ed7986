namespace Game
{
	/// <summary>
	/// The counts of one event run. Each increment counts in the main mode's counters too, so the
	/// player's totals include what was done in events.
	/// </summary>
	public class EventSharedCounters : SharedCounters
	{
		readonly SharedCounters mainCounters;

		public EventSharedCounters(Serializer save, SharedCounters mainCounters, bool isPlainData) : base(save, isPlainData)
		{
			this.mainCounters = mainCounters;
		}

		protected override string GetSaveID()
		{
			return "EventCounters";
		}

		public override void IncrementWithoutApplyingSave(CounterType type)
		{
			base.IncrementWithoutApplyingSave(type);
			mainCounters.IncrementWithoutApplyingSave(type);
		}
	}
}

namespace Game
{
	/// <summary>
	/// The ability accumulator of the event mode, saved under its own id.
	/// </summary>
	public class EventAbilityAccumulator : AbilityAccumulator
	{
		public EventAbilityAccumulator(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetActiveAbilitiesSaveId()
		{
			return "EventActiveAbilities";
		}
	}
}

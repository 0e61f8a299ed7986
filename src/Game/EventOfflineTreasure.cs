namespace Game
{
	/// <summary>
	/// The offline treasure of the event mode, saved under its own id.
	/// </summary>
	public class EventOfflineTreasure : OfflineTreasure
	{
		public EventOfflineTreasure(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetSaveId()
		{
			return "EventOfflineTreasure";
		}
	}
}

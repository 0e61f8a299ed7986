namespace Game
{
	/// <summary>
	/// The ark powers of the event mode, saved under their own id.
	/// </summary>
	public class EventArkPowers : ArkPowers
	{
		public EventArkPowers(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetArkPowersSaveId()
		{
			return "EventArkPowers";
		}
	}
}

namespace Game
{
	/// <summary>
	/// The portal of the event mode, counted apart from the main journey's.
	/// </summary>
	public class EventPortal : Portal
	{
		public EventPortal(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetSaveID()
		{
			return "EventPortalResetCount";
		}
	}
}

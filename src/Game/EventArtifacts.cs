namespace Game
{
	/// <summary>
	/// The artifacts of the event mode, saved under their own ids.
	/// </summary>
	public class EventArtifacts : Artifacts
	{
		public EventArtifacts(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetGeneralSaveID()
		{
			return "EventArtifactsSave";
		}

		protected override string GetDictionarySaveIDPrefix()
		{
			return "EventArtifacts";
		}
	}
}

namespace Game
{
	/// <summary>
	/// The journey of the running event, on the event track of the event that the mode's context
	/// names.
	/// </summary>
	public class EventProgress : Progress, IContextDependentSavePart
	{
		string eventName;

		public EventProgress(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetSaveID()
		{
			return "EventProgress";
		}

		protected override void Init()
		{
			base.Init();
			state.track = ProgressionTrack.Event;
		}

		protected override string contextName { get { return eventName; } }

		public void SetContext(GameModeContext context)
		{
			eventName = context != null ? context.name : null;
		}

		public void JumpToEventProgress()
		{
			state.track = ProgressionTrack.Event;
			Save();
		}
	}
}

using System;

namespace Game
{
	/// <summary>
	/// A fetch of the friends' progress in an event. No progress service is reachable from this
	/// build, so a fetch ends as soon as it starts, with no progress.
	/// </summary>
	public class EventProgressDataFetch
	{
		public static Action<EventProgressDataFetch> onFetchEnd;

		public string eventName { get; private set; }

		public EventProgressDataFetch(string eventName)
		{
			this.eventName = eventName;
		}

		public void Start()
		{
			if (onFetchEnd != null)
			{
				onFetchEnd(this);
			}
		}
	}
}

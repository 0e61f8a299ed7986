namespace Game
{
	/// <summary>
	/// The track and name that a mode plays in, with the balancing, stage list and ark power list
	/// of that context.
	/// </summary>
	public class GameModeContext
	{
		public ProgressionTrack track { get; private set; }

		public string name { get; private set; }

		public GameModeContext(ProgressionTrack track, string name)
		{
			this.track = track;
			this.name = name;
		}

		/// <summary>
		/// Makes each part of this context the current one. A part missing for this context (an
		/// event without its own list) leaves the current one in use.
		/// </summary>
		public void Use()
		{
			GameModeContextPart[] parts =
			{
				Balancing.GetBalancing(track, name),
				Stages.GetStageList(track, name),
				ArkPowerList.GetArkPowerList(track, name),
			};
			for (int i = 0; i < parts.Length; ++i)
			{
				if (parts[i] != null)
				{
					parts[i].UseInCurrentContext();
				}
			}
		}
	}
}

namespace Game
{
	/// <summary>
	/// One part of a stage on the ride: it starts, runs its encounters one at a time and ends
	/// passed or failed. StageLoader runs one part at a time and chooses the next when one ends.
	/// </summary>
	public abstract class StagePart
	{
		public enum PartType
		{
			Normal, // The stage's encounters and its boss
			Grind, // The stage's encounters again, after a lost or fled boss
		}

		public enum BattleType
		{
			Normal,
			King,
		}

		public enum EndResult
		{
			Passed,
			Failed,
		}

		public static System.Action<StagePart> onStart;
		public static System.Action<StagePart, EndResult> onEnd;

		public StageDefinition stageDefinition { get; private set; }
		public PartType partType { get; private set; }
		public bool isEnded { get; private set; }

		/// <summary>
		/// Passing the last part of a stage passes the stage.
		/// </summary>
		public bool IsLastStagePart { get { return partType == PartType.Normal; } }

		public abstract BattleType battleType { get; }

		protected StagePart(StageDefinition stageDefinition, PartType partType)
		{
			this.stageDefinition = stageDefinition;
			this.partType = partType;
		}

		public virtual void Start()
		{
			if (onStart != null)
			{
				onStart(this);
			}
		}

		public abstract void Update(float dt);

		public abstract Encounter GetCurrentEncounter();

		public virtual void Unload()
		{
			isEnded = true;
		}

		protected void End(EndResult endResult)
		{
			if (!isEnded)
			{
				Unload();
				if (onEnd != null)
				{
					onEnd(this, endResult);
				}
			}
		}
	}
}

namespace Game
{
	/// <summary>
	/// The attacks of the event mode, with the tap skill saved under its own id.
	/// </summary>
	public class EventAttacks : Attacks
	{
		public EventAttacks(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetTapSkillSaveId()
		{
			return "eventTapSkill";
		}
	}
}

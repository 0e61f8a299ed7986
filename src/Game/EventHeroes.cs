namespace Game
{
	/// <summary>
	/// The heroes of an event run, kept under their own save ids.
	/// </summary>
	public class EventHeroes : Heroes
	{
		public EventHeroes(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetDictionarySaveIDPrefix()
		{
			return "EventHeroes";
		}
	}
}

namespace Game
{
	/// <summary>
	/// The funds of the event mode: its own coins and spice, its reset currency, and the main
	/// mode's inventory for the other currencies.
	/// </summary>
	public class EventFunds : Funds
	{
		public EventFunds(Serializer save, Items items, bool isPlainData) : base(save, items, isPlainData)
		{
		}

		public Currency spice
		{
			get { return resetCurrency; }
		}

		protected override string GetSaveId()
		{
			return "EventFunds";
		}

		protected override ItemId GetResetCurrencyItemId()
		{
			return ItemId.Spice;
		}
	}
}

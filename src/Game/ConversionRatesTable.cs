using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// What a resource is worth in gold, by amount bought, from the conversion rates sheet.
	/// </summary>
	public class ConversionRatesTable : ScriptableObject
	{
		public ConversionRate[] rates;
	}

	[Serializable]
	public class ConversionRate
	{
		public CurrencyType resourceType;
		public int gold;
		public int amount;
		public double ratio;
		// The sheet marks "YES" where the next rate of the resource is for a larger amount.
		public bool isSmallerThanNext;
	}
}

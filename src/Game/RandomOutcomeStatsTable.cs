using System;
using System.Collections.Generic;
using UnityEngine;

// Generic typed stats
namespace Game
{
	/// <summary>
	/// Loader for non-typed stats, allows hooking up to the spreadsheet loader.
	/// </summary>
	[System.Serializable] 
	public class RandomOutcomeStats
	{
		[System.Serializable] 
		public class Outcome
		{
			public string name;
			public float probability;
		}
		public string id;
		public Outcome[] outcomes;
	}

	// The typed stats object, usable by generic containers.
	[System.Serializable] 
	public class TypedRandomOutcomeStats<OutcomeEnumType>
	{
		[System.Serializable] 
		public class Outcome
		{
			public OutcomeEnumType outcome;
			public float probability;
		}

		// NOTE: Individual typed step containers don't need to be
		//		ScriptableObject-based since the generic container can load them as serialized objects.
		public float[] probabilities;
		public OutcomeEnumType[] outcomes;

		/// <summary>
		/// probabilities and outcomes are parallel arrays of the same length. Rows that are null or
		/// fail to parse are dropped with a warning, so indexes may not line up with the source
		/// rows.
		/// </summary>
		public void Init(RandomOutcomeStats nonTypedStats)
		{
			List<Outcome> outcomesList = new List<Outcome>();
			// nonTypedStats.outcomes must not be null.
			for (int i = 0; i < nonTypedStats.outcomes.Length; ++i)
			{
				Outcome outcome = ParseOutcome(nonTypedStats.outcomes[i]);
				if (outcome != null)
				{
					outcomesList.Add(outcome);
				}
			}

			probabilities = new float[outcomesList.Count];
			outcomes = new OutcomeEnumType[outcomesList.Count];
			for (int i = 0; i < outcomesList.Count; ++i)
			{
				// Weights are stored as given and are not normalized here.
				probabilities[i] = outcomesList[i].probability;
				outcomes[i] = outcomesList[i].outcome;
			}
		}

		private Outcome ParseOutcome(RandomOutcomeStats.Outcome nonTypedOutcome)
		{
			if (nonTypedOutcome != null)
			{
				try 
				{
					// Enum.Parse without ignoreCase is case-sensitive, so names must match the
					// enum members exactly. A null name raises an ArgumentException subtype and is
					// skipped.
					OutcomeEnumType enumOutcome = (OutcomeEnumType)Enum.Parse(typeof(OutcomeEnumType), nonTypedOutcome.name);
					return new Outcome() { outcome = enumOutcome, probability = nonTypedOutcome.probability };
				} 
				catch (ArgumentException) 
				{
					Debug.LogWarning("Unable to parse enum type '" + typeof(OutcomeEnumType).ToString() + "' from string '" + nonTypedOutcome.name + "'");
				}
			}
			return null;
		}
		
		public OutcomeEnumType RandomOutcome()
		{
			// Init must have run first. Until then both arrays are null.
			return outcomes[GameMathUtils.RandomWeightedIndex(probabilities)];
		}
	}


	/// <summary>
	/// Base generic class for random outcome stats table that contain multiple steps of typed stats.
	/// </summary>
	public class RandomOutcomeStatsTable : ScriptableObject
	{
		public RandomOutcomeStats[] stats;
	}
}

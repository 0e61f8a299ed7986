using UnityEngine;

namespace Game
{
	public static class GameMathUtils
	{
		/// <summary>
		/// An index drawn with the given weights, which need not add up to one: weights 1 and 3
		/// give index 1 three times as often as index 0.
		/// </summary>
		public static int RandomWeightedIndex(float[] weights)
		{
			float total = 0f;
			for (int i = 0; i < weights.Length; ++i)
			{
				total += weights[i];
			}
			float roll = Random.value * total;
			for (int i = 0; i < weights.Length - 1; ++i)
			{
				if (roll < weights[i])
				{
					return i;
				}
				roll -= weights[i];
			}
			return weights.Length - 1;
		}
	}
}

using UnityEngine;

namespace Game
{
	public static class GameMathUtils
	{
		/// <summary>
		/// A random index, each one as likely as its share of the sum of the weights.
		/// </summary>
		public static int RandomWeightedIndex(float[] weights)
		{
			float total = 0f;
			foreach (float weight in weights)
			{
				total += weight;
			}
			float pick = Random.value * total;
			int last = 0;
			for (int i = 0; i < weights.Length; i++)
			{
				if (weights[i] > 0f)
				{
					if (pick < weights[i])
					{
						return i;
					}
					pick -= weights[i];
					last = i;
				}
			}
			return last;
		}
	}
}

using UnityEngine;

namespace Game {
public class RandomRideElementTable : MonoBehaviour {
	[System.Serializable]
	public class RandomItem{
		public GameObject gameObject;
		public float probabilityWeight;
	}

	public RandomItem[] items;

	/// <summary>
	/// Shows one item chosen by weight and hides the rest. With weights 1 and 3, the second shows
	/// 75% of the time. If all weights are zero, every item is hidden.
	/// </summary>
	public void RandomizeVisibleItem()
	{
		if (items == null || items.Length < 1) return;

		// Calculate the probability weight sum
		float sumProbabilitWeight = 0;
		for (int i = 0; i < items.Length; i++) {
			sumProbabilitWeight += items [i].probabilityWeight;
		}

		// Generate random value
		float randomValue = Random.value * sumProbabilitWeight;
		int randomIndex = 0;

		// If weight sum is zero, skip random card selection
		if (sumProbabilitWeight != 0) {
			// Select the random card
			for (randomIndex = 0; randomIndex < items.Length; randomIndex++) {
				randomValue -= items [randomIndex].probabilityWeight;
				if (randomValue < 0) {
					break;
				}
			}
		} else {
			// No index matches -1, so every item is hidden.
			randomIndex = -1;
		}

		// Set the selected card visible
		for (int i = 0; i < items.Length; i++) {
			GameObject go = items [i].gameObject;
			if (go != null) {
				go.SetActiveChecked (i == randomIndex);
			}
		}
	}
}
}

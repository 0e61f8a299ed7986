/*
 * Shows or hides its GameObject at random, visible when a uniform random value falls below
 * appearProbability.
 */
using UnityEngine;

namespace Game {
public class RandomRideElement : MonoBehaviour {

	public float appearProbability = 0.5f;

    public bool RandomizeVisibility() {
        bool isVisibleNow = (Random.value < appearProbability);
        gameObject.SetActiveChecked(isVisibleNow);
        return isVisibleNow;
    }
}
}

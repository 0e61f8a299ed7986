using UnityEngine;

namespace Game {
	/// <summary>
	/// Holds the tap-boost effect's settings only; no code in this class reads these fields.
	/// </summary>
	public class TapFrenzyEffect : MonoBehaviour {

		public GameObject effectObject;

		public ParticleSystem particleEffect;

		/// How much the max particle size should vary over the effect's lifetime.
		public float particleStartSizeGrowFactor = 0.35f;

		/// How quickly the max particle speed is going to decrease based on the number of taps remaining.
		public float particleStartSpeedDecreaseFactor = -0.05f;

		/// How much is the start speed guaranteed (minimum guaranteed particle speed percentage).
		/// 0.5 indicates 50% speed.
		public float particleStartSpeedMinFactor = 0.5f;
	}
}

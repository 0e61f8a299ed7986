using UnityEngine;

namespace Game {
	/// <summary>
	/// Moves every child particle system along the whole map path. Systems are spaced evenly by
	/// tween progress, each advances by speed times frame time, and each wraps back to the start
	/// after the end.
	/// </summary>
	public class MapPathParticleHandler : MonoBehaviour {
		public MapPath mapPath;
		public float speed;

		ParticleSystemPosition[] particleSystemPositions;
		MapPath.MapPathTweener mapPathTweener;

		void Awake() {
			var particleSystems = GetComponentsInChildren<ParticleSystem>();

			particleSystemPositions = new ParticleSystemPosition[particleSystems.Length];
			for (int i = 0; i < particleSystemPositions.Length; i++) {
				particleSystemPositions[i] = new ParticleSystemPosition {
					particleSystem = particleSystems[i],
					offset = (float)i / particleSystemPositions.Length
				};
			}
		}

		void LateUpdate() {
			if (mapPathTweener == null) {
				// Built on the first LateUpdate and then kept, so later path changes are not
				// picked up.
				mapPathTweener = mapPath.GetTweener();
			}

			for (int i = 0; i < particleSystemPositions.Length; i++) {
				var particleSystemPosition = particleSystemPositions[i];
				particleSystemPosition.offset += Time.deltaTime * speed;

				if (particleSystemPosition.offset > 1) {
					// Subtracting 1 keeps the overshoot, so 1.02 becomes 0.02 rather than 0.
					particleSystemPosition.offset--;
				}

				particleSystemPosition.particleSystem.transform.localPosition = mapPathTweener.GetPosition(particleSystemPosition.offset);
			}
		}

		internal class ParticleSystemPosition {
			internal ParticleSystem particleSystem;
			internal float offset;
		}
	}
}

using UnityEngine;

namespace Game {
	/// <summary>
	/// Each time it is enabled, destroys the background it spawned before and spawns the current
	/// event's hero menu background. Every parallax scroller inside is then linked to
	/// scrollSourceTransform and refreshed.
	/// </summary>
	public class HeroMenuEventBgSpawner : MonoBehaviour {
		public Transform scrollSourceTransform;
		GameObject spawnedBg;

		void OnEnable() {
			if (spawnedBg != null) {
				Object.Destroy(spawnedBg);
			}

			Events.Event eventData = LocalPlayer.data.events.CurrentEvent;
			// Without an event or event type the old background is still destroyed, leaving none.
			if (eventData == null || eventData.eventType == null) {
				return;
			}

			// Spawn
			spawnedBg = Object.Instantiate(eventData.eventType.heroMenuBg);
			spawnedBg.transform.SetParent(transform, false);

			// Handle parallax scrolling
			var paraScrollers = spawnedBg.GetComponentsInChildren<ParallaxScrolledTransform>();
			for (int i = 0; i < paraScrollers.Length; i++) {
				paraScrollers[i].scrollSourceTransform = scrollSourceTransform;
				paraScrollers[i].Refresh();
			}
		}
	}
}

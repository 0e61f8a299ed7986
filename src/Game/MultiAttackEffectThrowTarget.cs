/*
 * Requires a BoxCollider2D and holds a delayed routine that returns a pooled TweenPosition to its
 * pool. Any coroutines stop when the object is destroyed.
 */
using System.Collections;

using UnityEngine;

namespace Game {
	[RequireComponent(typeof(BoxCollider2D))]
	public class MultiAttackEffectThrowTarget : MonoBehaviour {

		private void Awake() {
		}

		private void OnDestroy() {
			StopAllCoroutines();
		}

		private IEnumerator ReleaseDeferred(GameObjectPool<TweenPosition> itemPool, TweenPosition tweenPos, float delay) {
			yield return new WaitForSeconds(delay);
			// Skips the release if the pool or the tween is missing or has been destroyed.
			if (itemPool != null && tweenPos != null && tweenPos.gameObject != null) {
				itemPool.Release(tweenPos);
			}
		}

	}
}

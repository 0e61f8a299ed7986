/*
 * Moves a king marker and its path node between stages on a map path. SetLocation re-parents the
 * king, places the path node at the stage position given by mapPath, and hides the node for stages
 * past the path's total count. AnimateMovement runs three steps in order: the disappear animation,
 * then the relocation, then the appear animation. It fires the static onDisappear and onAppear
 * hooks before each animation. Awake fills the static state hashes that both animation routines
 * rely on.
 */
using System;
using System.Collections;

using UnityEngine;

namespace Game {
	public class MapKing : MonoBehaviour {

		public Animator kingAnimator;

		public Transform kingTransform;

		public MapLocationPathNode pathNode;

		public MapPath mapPath;

		private static readonly string stateDisappear = "Disappear";
		private static readonly string stateAppear = "Appear";

		/// <summary>
		/// Static, so every instance shares these values; Awake recomputes the same hashes each
		/// time.
		/// </summary>
		private static int hash_stateDisappear;
		private static int hash_stateAppear;

		public static Action onDisappear;

		public static Action onAppear;

		private void Awake() {
			hash_stateDisappear = Animator.StringToHash(stateDisappear);
			hash_stateAppear = Animator.StringToHash(stateAppear);

			if (kingTransform == null) {
				kingTransform = GetComponent<Transform>();
			}
		}

		private void OnDisable() {
			// If the object is disabled during a move, the sequence stops wherever it is, possibly
			// before SetLocation or before the node is made visible again.
			StopAllCoroutines();
		}

		private IEnumerator AnimateDisappear() {
			pathNode.SetVisible(false);
			kingAnimator.Play(hash_stateDisappear);
			yield return null; //Defer a frame to ensure animation attached to the current state is as intended.
			// Polls each frame until layer 0 has left the Disappear state, which is how the
			// routine detects that the clip has finished.
			while (kingAnimator.GetCurrentAnimatorStateInfo(0).IsName(stateDisappear)) {
				yield return null;
			}
		}

		private IEnumerator AnimateAppear() {
			pathNode.SetVisible(true);
			kingAnimator.Play(hash_stateAppear);
			yield return null; //Defer a frame to ensure animation attached to the current state is as intended.
			while (kingAnimator.GetCurrentAnimatorStateInfo(0).IsName(stateAppear)) {
				yield return null;
			}
		}

		public void SetLocation(Transform targetParent, int stageNumber) {
			kingTransform.SetParent(targetParent, false);

			Vector3 newPosition = mapPath.GetStagePosition(stageNumber);
			var pathNodeTransform = pathNode.transform;
			pathNodeTransform.parent = targetParent;
			pathNodeTransform.position = newPosition;
			pathNodeTransform.rotation = Quaternion.identity;
			pathNode.SetStageNumber(stageNumber);
			// Stage numbers beyond the path's stage count, such as int.MaxValue, hide the path
			// node.
			bool isKingStage = (stageNumber <= mapPath.GetTotalStageCount());
			pathNode.gameObject.SetActive(isKingStage);
		}

		public Coroutine AnimateMovement(Transform targetParent, int targetStageNumber) {
			return StartCoroutine(AnimateMovementRoutine(targetParent, targetStageNumber));
		}

		private IEnumerator AnimateMovementRoutine(Transform targetParent, int targetStageNumber) {
			if (onDisappear != null) {
				onDisappear();
			}

			// Relocation waits for the disappear animation to end, so the jump happens while the
			// king is hidden.
			yield return StartCoroutine(AnimateDisappear());

			SetLocation(targetParent, targetStageNumber);

			if (onAppear != null) {
				onAppear();
			}

			yield return StartCoroutine(AnimateAppear());
		}
	}
}

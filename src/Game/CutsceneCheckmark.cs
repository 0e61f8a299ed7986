using UnityEngine;

namespace Game {
	/// <summary>
	/// Plays a checkmark animator flag while one chosen cutscene is paused. On enable it syncs from
	/// IsPaused and then follows the static pause and resume events, which fire for every cutscene
	/// and are filtered here by reference.
	/// </summary>
	public class CutsceneCheckMark : MonoBehaviour {
		public Animator checkmarkAnimator;
		public Cutscene targetCutscene;
		public string animatorFlagName_isVisible = "IsVisible";

		int hash_isVisible;

		void Awake() {
			// The hash is computed once, so changing the flag name after Awake has no effect.
			hash_isVisible = Animator.StringToHash(animatorFlagName_isVisible);
		}

		void OnEnable() {
			if (targetCutscene != null) {
				SetCheckmarkVisible(targetCutscene.IsPaused);
			}

			Cutscene.onPause += OnPause;
			Cutscene.onResume += OnResume;
		}

		void OnDisable() {
			Cutscene.onPause -= OnPause;
			Cutscene.onResume -= OnResume;
		}

		void SetCheckmarkVisible(bool isVisible) {
			if (checkmarkAnimator != null) {
				checkmarkAnimator.SetBool(hash_isVisible, isVisible);
			}
		}

		void OnPause(Cutscene cutscene) {
			if (targetCutscene == cutscene) {
				SetCheckmarkVisible(true);
			}
		}

		void OnResume(Cutscene cutscene) {
			if (targetCutscene == cutscene) {
				SetCheckmarkVisible(false);
			}
		}
	}
}

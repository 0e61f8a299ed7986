/*
 * Drives an Animator-based cutscene that the player can tap through. Outside callers use Pause,
 * Checkpoint, AllowSkipToCheckpoint and Finish, and Update watches for new touches to end a pause
 * or to fast-forward. Animator speed is the only playback control: 0 while paused,
 * fastForwardSpeed while skipping, and back to 1 on Resume or Checkpoint. Static events report
 * start, pause, resume and finish to listeners.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Game {
	public class Cutscene : MonoBehaviour {
		/// <summary>
		/// ResumeFromPauses lets touches only end pauses, SkipToCheckpoint lets them only
		/// fast-forward, and Both allows either, but skips are ignored while paused.
		/// </summary>
		public enum InteractionMode {
			ResumeFromPauses,
			SkipToCheckpoint,
			Both
		}

		public string id;
		public Animator cutsceneAnimator;
		public string animatorStateToPlayOnAwake;
		[Header("Does SkipToCheckpoint mode skipping require first animation event AllowSkipToCheckpoint()?")]
		public bool skipForwardRequiresAllowEvent = false;
		public InteractionMode interactionMode;
		public bool useOwnRenderSettings;
		public RenderSettingsData renderSettings;

		bool isPaused;
		float resumeTimer;
		/// <summary>
		/// Reset in Awake and in every OnEnable, so a re-enabled cutscene needs
		/// AllowSkipToCheckpoint again.
		/// </summary>
		bool isSkippingAllowed;

		/// <summary>
		/// These are static, so listeners hear every cutscene and must compare the argument
		/// themselves.
		/// </summary>
		public static Action<Cutscene> onStart;
		public static Action<Cutscene> onFinish;
		public static Action<Cutscene> onPause;
		public static Action<Cutscene> onResume;

		// resume
		public bool shouldDestroyOnFinish = true;
		public float finishDestroyDelay = 1.0f;
		public bool canResumeWithTouch = true;
		public float resumeTouchDelay = .1f;

		// skip
		public float fastForwardSpeed = 10; // speed to skip cutscene by (clicking)

		public bool IsPaused {
			get { return isPaused; }
		}

		void Awake() {
			// Set in Awake to prevent camera flash on scene setup
			if (cutsceneAnimator == null) {
				cutsceneAnimator = GetComponent<Animator>();
			}

			if (!cutsceneAnimator.isInitialized) {
				cutsceneAnimator.Rebind();
			}

			if (!String.IsNullOrEmpty(animatorStateToPlayOnAwake)) {
				cutsceneAnimator.Play(animatorStateToPlayOnAwake);
			}

			isPaused = false;
			resumeTimer = 0;
			isSkippingAllowed = !skipForwardRequiresAllowEvent;
		}

		void Start() {
			if (useOwnRenderSettings) {
				renderSettings.Use();
			}

			if (onStart != null) {
				onStart(this);
			}
		}

		void OnEnable() {
			isSkippingAllowed = !skipForwardRequiresAllowEvent;
		}

		void OnDisable() {
			// This also cancels a pending DestroyDeferred, so a cutscene disabled during
			// finishDestroyDelay is not destroyed by it.
			StopAllCoroutines();
		}

		void Update() {
			// Captured before the resume check, so in Both mode a touch that ends a pause does not
			// also start a skip in the same frame.
			bool wasPaused = isPaused;
			if (interactionMode == InteractionMode.ResumeFromPauses || interactionMode == InteractionMode.Both) {
				if (isPaused && canResumeWithTouch) {
					// Pause sets this to resumeTouchDelay, so touches are ignored briefly. With
					// 0.1 s and 60 fps, about six frames pass before a touch counts.
					if (resumeTimer > 0) {
						resumeTimer -= Time.deltaTime;
					} else if (HasStartingInputTouch()) {
						Resume();
					}
				}
			}

			if (interactionMode == InteractionMode.SkipToCheckpoint || (interactionMode == InteractionMode.Both && !wasPaused)) {
				if (HasStartingInputTouch()) {
					SkipToNextCheckpoint();
				}
			}
		}

		bool HasInputTouch() {
			// Workaround for unity3d editor remote input messing up Input.anyKeyDown in OnDisable in other scripts.
			return Input.touchCount > 0;
		}

		bool HasStartingInputTouch() {
			// Only touches in the Began phase count, so a finger held down does not trigger again
			// every frame.
			for (int i = 0; i < Input.touchCount; i++) {
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					return true;
				}
			}

			return false;
		}

		public void Pause() {
			if (interactionMode == InteractionMode.ResumeFromPauses || interactionMode == InteractionMode.Both) {
				if (cutsceneAnimator != null) {
					cutsceneAnimator.speed = 0;
					isPaused = true;
					resumeTimer = resumeTouchDelay;

					if (onPause != null) {
						onPause(this);
					}
				}
			}
		}

		public void Resume() {
			if (interactionMode == InteractionMode.ResumeFromPauses || interactionMode == InteractionMode.Both) {
				if (cutsceneAnimator != null) {
					cutsceneAnimator.speed = 1;
					isPaused = false;

					if (onResume != null) {
						onResume(this);
					}
				}
			}
		}

		public void Finish() {
			if (onFinish != null) {
				onFinish(this);
			}

			if (shouldDestroyOnFinish) {
				if (finishDestroyDelay > 0) {
					StartCoroutine(DestroyDeferred(finishDestroyDelay));
				} else {
					Destroy(gameObject);
				}
			}
		}

		IEnumerator DestroyDeferred(float delay) {
			if (delay > 0) {
				yield return new WaitForSeconds(delay);
			}

			Destroy(gameObject);
		}

		public void SkipToNextCheckpoint() {
			if (interactionMode == InteractionMode.SkipToCheckpoint || (interactionMode == InteractionMode.Both && !isPaused)) {
				if (cutsceneAnimator != null) {
					if (isSkippingAllowed || !skipForwardRequiresAllowEvent) {
						cutsceneAnimator.speed = fastForwardSpeed;
					}
				}
			}
		}

		public void Checkpoint() {
			if (interactionMode == InteractionMode.SkipToCheckpoint || interactionMode == InteractionMode.Both) {
				if (cutsceneAnimator != null) {
					cutsceneAnimator.speed = 1;
				}
			}
		}

		public void AllowSkipToCheckpoint() {
			isSkippingAllowed = true;
		}
	}
}

/*
 * Walks the player through a first Uber Blitz jump. With the battle paused, it shows the trigger
 * bubble and button, points an arrow at the button and waits for activation. It then forces blitz
 * mode, resumes the battle and marks the tutorial shown. Speech bubbles follow the blitz from its
 * start to its finish.
 */
using UnityEngine;
using System;
using System.Collections;

namespace Game
{
	public class UberBlitzTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.UberBlitz;

		public UberBlitzTrigger uberBlitzTrigger;

		protected override void OnDisable()
		{
			base.OnDisable();					
		}

		protected override TutorialId GetId()
		{
			return id;
		}

		protected override IEnumerator TutorialRoutine()
		{
			string pauseId = GetPauseId();

			LocalPlayer.data.battleState.Pause(pauseId);

			uberBlitzTrigger.comboFrenzyMeter.SetMeteorbJumpReady(true);

			uberBlitzTrigger.bubbleRoot.SetActiveChecked(true);
			uberBlitzTrigger.bubbleText.text = Localization.Get("ID_TUTORIAL_UBERBLITZ_1");

			CustomInputFilter.ResetExclusiveInputTarget();
			CustomInputFilter.TrySetExclusiveInputTarget(uberBlitzTrigger.triggerButton.gameObject);

			yield return new WaitForSeconds(1.0f);

			uberBlitzTrigger.triggerButton.gameObject.SetActiveChecked(true);
			// Jump length is calculated from the stage after the current one.
			var uberBlitzStages = Game.UberBlitz.CalculateUberBlitzStages(LocalPlayer.data.progress.stageNumber + 1);
			uberBlitzTrigger.bubbleText.text = Localization.Get("ID_UBERBLITZ_READY_TO_JUMP", uberBlitzStages);

			// The arrow is spawned only if activation has not already been triggered, hence the
			// null check before destroying it.
			GameObject arrowObject = null;
			if (!Game.UberBlitz.isActivationTriggered)
			{
				arrowObject = ArrowUITutorialPointer.SpawnTutorialArrow(
						GameSettings.Instance().arrowPointerPrefab, 
						uberBlitzTrigger.triggerButton.transform, 
						new Vector3(0, -20, 0),
						270
				);
			}
			
			
			// Leaves only when activation is triggered and the one-second timer has run out; a tap
			// after 0.4 s still waits about 0.6 s more.
			float timer = 1.0f;
			while (!Game.UberBlitz.isActivationTriggered || timer >= 0.0f)
			{
				timer -= Time.deltaTime;
				yield return null;
			}

			if (arrowObject != null)
			{
				UnityEngine.Object.Destroy(arrowObject);
				arrowObject = null;
			}

			uberBlitzTrigger.triggerButton.gameObject.SetActiveChecked(false);
			uberBlitzTrigger.bubbleRoot.SetActiveChecked(false);

			StageLoader.Instance().ForceSwitchToBlitzMode(true);
			LocalPlayer.data.battleState.Resume(pauseId);
			CustomInputFilter.ResetExclusiveInputTarget();

			// The tutorial is recorded as shown right after the switch to blitz mode, before the
			// follow-up messages.
			SetShown(GetId());

			yield return new WaitForSeconds(0.5f);

			yield return StartCoroutine(SpeechBubble.ShowGenericMessageRoutine(new SpeechBubble.SpeechBubbleMessage(false, string.Empty, null, "ID_TUTORIAL_UBERBLITZ_2")));

			// Checks the indicator first in case the blitz is already active, and waits for
			// onStarted only when it is not.
			bool isStarted = UberBlitzIndicator.Instance != null && UberBlitzIndicator.Instance.isActive;
			if (!isStarted)
			{
				Action<UberBlitz> onStarted = delegate(UberBlitz uberBlitz) 
				{
					isStarted = true;
				};
				UberBlitz.onStarted += onStarted;
				while (!isStarted)
				{
					yield return null;
				}
				UberBlitz.onStarted -= onStarted;
			}
			
			bool isFinished = false;
			Action<UberBlitz> onFinished = delegate(UberBlitz uberBlitz) 
			{
				isFinished = true;
			};
			UberBlitz.onFinished += onFinished;
			while (!isFinished)
			{
				yield return null;
			}
			UberBlitz.onFinished -= onFinished;

			// Clears the meteorb jump-ready state set at the start.
			uberBlitzTrigger.comboFrenzyMeter.SetMeteorbJumpReady(false);

			yield return StartCoroutine(SpeechBubble.ShowGenericMessageRoutine(new SpeechBubble.SpeechBubbleMessage(false, string.Empty, null, "ID_TUTORIAL_UBERBLITZ_3")));
			yield return StartCoroutine(SpeechBubble.ShowGenericMessageRoutine(new SpeechBubble.SpeechBubbleMessage(false, SpeechBubble.ID_Meteorb, null, "ID_TUTORIAL_UBERBLITZ_4")));
		}
	}
}

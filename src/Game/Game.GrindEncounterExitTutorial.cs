/*
 * Shows a blocking speech bubble once the boss difficulty indicator reports an index below 1. The
 * listener is only added while the tutorial is unshown, and it is removed after the message
 * finishes, on a reshow attempt or on disable.
 */
using System.Collections;
using UnityEngine;

namespace Game
{
	public class GrindEncounterExitTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.GrindEncounterExit;

		bool hasRegisteredEvents;

		protected override void OnAwake ()
		{
			hasRegisteredEvents = false;
		}

		void OnEnable ()
		{
			if( !HasBeenShown( id ) ) {
				RegisterEvents();
			}
		}

		protected override void OnDisable ()
		{
			UnregisterEvents();
			base.OnDisable();
		}

		void RegisterEvents ()
		{
			if( !hasRegisteredEvents ) {
				BossDifficultyIndicator.onBossDifficultyChanged += OnBossDifficultyChanged;

				hasRegisteredEvents = true;
			}
		}

		void UnregisterEvents ()
		{
			if( hasRegisteredEvents ) {
				BossDifficultyIndicator.onBossDifficultyChanged -= OnBossDifficultyChanged;
				hasRegisteredEvents = false;
			}
		}

		void OnBossDifficultyChanged( BossDifficultyData.BossDifficulty bossDifficulty )
		{
			// An index of 0 triggers the tutorial; 1 or higher is ignored.
			if( bossDifficulty.difficultyIndex < 1 ) {
				Show();
			}
		}

		protected override TutorialId GetId ()
		{
			return id;
		}

		protected override void OnReshowAttempt ()
		{
			UnregisterEvents();
		}

		protected override IEnumerator TutorialRoutine ()
		{
			yield return null;

			yield return StartCoroutine( SpeechBubble.ShowBlockingMessageRoutine( "ID_TUTORIAL_CONDITION_BOSS_STOP_GRIND" ) );

			// The listener stays attached until the message routine has completed.
			UnregisterEvents();
		}
	}
}

using System.Collections;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Introduces bombs after a qualifying stage part is won, then holds the game at the next boss
	/// until the player presses the bomb button.
	/// </summary>
	public class BombsTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.Bombs;

		public BombButton bombButton;
		public RectTransform bombButtonRect;
		bool hasRegisteredEvents;

		protected override void OnAwake ()
		{
			hasRegisteredEvents = false;
		}

		void OnEnable ()
		{
			if( !HasBeenShown( GetId() ) ) {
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
				BattleStagePart.onLastEncounterWon += OnLastBattleStagePartEncounterWon;
				hasRegisteredEvents = true;
			}
		}

		void UnregisterEvents ()
		{
			if( hasRegisteredEvents ) {
				BattleStagePart.onLastEncounterWon -= OnLastBattleStagePartEncounterWon;
				hasRegisteredEvents = false;
			}
		}

		void OnLastBattleStagePartEncounterWon( BattleStagePart stagePart )
		{
			// Triggers only above stage 35, on a stage with a boss, after a Normal part, and only
			// when the boss difficulty index is 1 or more.
			if( stagePart.stageDefinition.StageNumber > 35 && stagePart.stageDefinition.HasBoss() && stagePart.partType == StagePart.PartType.Normal ) {
				BossDifficultyData.BossDifficulty bossDifficulty = BossDifficultyIndicator.CalculateCurrentStageBossDifficultyLevel();
				if( bossDifficulty.difficultyIndex >= 1 ) {
					Show();
				}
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
			// In case there is currently another popup visible we wait until it's closed and than spawn our popup
			if( PopupBase.IsAnyPopupVisible() || OfflineTreasurePopup.IsVisible() ) {
				// Leaves before any bombs are granted or the tutorial is marked shown, so a rerun
				// starts from the beginning.
				needsReRun = true;
				yield break;
			}

			// First show what the bomb does
			bool isShowingPopup = true;
			BombsIntroPopup.Spawn( new PopupBase.Content() { 
				onDone = (bool success) => {
					isShowingPopup = false;
				}
			} );
			while( isShowingPopup ) {
				yield return null;
			}

			// If the player has no bombs, give him enough to complete the tutorial after seeing the popup.
			ItemCurrency bombsCurrency = LocalPlayer.data.funds.bombs;
			// Tops up to exactly 3. With 1 bomb the player gets 2 more, and with 3 or more nothing
			// is added.
			if( bombsCurrency.Get() < 3d ) {
				bombsCurrency.Add( 3d - bombsCurrency.Get(), "BombsTutorial" );
			}

			// Set the tutorial as shown and unlock the ability; the player has now received all the information.
			SetShown( id );
			LocalPlayer.data.features.UnlockFeature( FeatureId.Bombs );

			// Wait for the player to reach a boss encounter
			bool isWaitingForBossEncounter = true;
			// All input stays blocked until the next encounter starts. The block is lifted on any
			// encounter, but only a boss ends the wait.
			CustomInputFilter.SetAllInputBlock( true );
			System.Action<Encounter> onEncounterStarted = (Encounter e) => {
				if( e.IsBoss ) {
					isWaitingForBossEncounter = false;
				}
				CustomInputFilter.SetAllInputBlock( false );
			};
			Encounter.onStarted += onEncounterStarted;
			while( isWaitingForBossEncounter ) {
				yield return null;
			}
			Encounter.onStarted -= onEncounterStarted;

			// Show the player where to use the bomb
			if( bombsCurrency.Get() >= 1d ) {
				string pauseId = GetPauseId();
				LocalPlayer.data.battleState.Pause( pauseId );

				CustomInputFilter.TrySetExclusiveInputTarget( bombButton.gameObject );
				bool hasPressedBombButton = false;
				System.Action onBombButtonPressed = () => hasPressedBombButton = true;
				bombButton.onPressed += onBombButtonPressed;

				// Prepare the UI: force close popups, show the vignette
				PopupBase.ForceCloseAllPopups();
				Vignette.Show( bombButtonRect, 100.0f, true, true );

				// Wait for the player to press the button
				while( !hasPressedBombButton ) {
					yield return null;
				}

				// Play finished; cleanup so the game can run as usual again
				bombButton.onPressed -= onBombButtonPressed;
				Vignette.Hide();
				CustomInputFilter.ResetExclusiveInputTarget();

				LocalPlayer.data.battleState.Resume( pauseId );
			}
		}
	}
}

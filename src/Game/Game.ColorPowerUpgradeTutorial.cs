using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.UI.Extensions;

namespace Game
{
	public class ColorPowerUpgradeTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.ColorPowerUpgrade;

		public Button fiendMenuButton;
		bool hasRegisteredEvents;

		protected override void OnAwake ()
		{
			hasRegisteredEvents = false;
		}

		void OnEnable ()
		{
			// Keeps listening after the tutorial was shown while the fiend menu is still locked,
			// so the stage 20 fallback can still unlock it.
			if( !Tutorial.HasBeenShown( id ) || !LocalPlayer.data.features.IsFeatureUnlocked( FeatureId.FiendMenu ) ) {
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
				hasRegisteredEvents = true;
				StagePart.onStart += OnStageStart;
			}
		}

		void UnregisterEvents ()
		{
			if( hasRegisteredEvents ) {
				hasRegisteredEvents = false;
				StagePart.onStart -= OnStageStart;
			}
		}

		void OnStageStart( StagePart stagePart )
		{
			// We try to show the tutorial from stage 18 onwards
			if( StageDefinition.Current.StageNumber >= 18 ) {
				// Stages 18 and 19 only retry Show. From stage 20, a failed attempt also unlocks
				// the fiend menu.
				bool isShowing = Show();

				// If the popup didn't show by stage 20 we manually unlock the menu as a fail safe
				if( !isShowing && StageDefinition.Current.StageNumber >= 20 ) {
					LocalPlayer.data.features.UnlockFeature( FeatureId.FiendMenu );
					// Listening stops only once this tutorial is recorded as shown; otherwise
					// every later stage start retries.
					if( HasBeenShown( id ) ) {
						UnregisterEvents();
					}
				}
			}
		}

		protected override TutorialId GetId ()
		{
			return id;
		}

		protected override bool Initialize ()
		{
			// Requires the purple activation tutorial to have been shown, and no other tutorial
			// certainly running.
			return HasBeenShown( ColorPowerActivationTutorial.UpgradePrerequisiteTutorialId ) && !HasCertainlyRunningTutorial;
		}

		protected override void OnReshowAttempt ()
		{
			UnregisterEvents();
		}

		protected override IEnumerator TutorialRoutine ()
		{
			// Unlocked at the start of the routine so the highlighted button can actually be used.
			LocalPlayer.data.features.UnlockFeature( FeatureId.FiendMenu );
			string pauseId = GetPauseId();
			LocalPlayer.data.battleState.Pause( pauseId );

			// Notify the player of the unlock
			LocalPlayer.data.features.UnlockFeature( FeatureId.SkillUpgrades );
			yield return StartCoroutine( FeatureUnlockIndicatorPopup.ShowPopupRoutine( "ID_FEATURE_UNLOCK_SKILL_UPGRADES",
				"ID_FEATURE_UNLOCK_SKILL_UPGRADES_DESC" ) );

			// Show the vignette overlay and turn off other input
			CustomInputFilter.TrySetExclusiveInputTarget( fiendMenuButton.gameObject );
			PopupBase.ForceCloseAllPopups();
			Vignette.Show( fiendMenuButton.GetComponent<RectTransform>(), 300.0f, false, true );

			// Wait for the Vignette to spawn (animation time)
			while( !Vignette.IsSpawned ) {
				yield return null;
			}

			// Wait for the Power menu to be opened
			while( !HeroMenuPopup.IsVisible() ) {
				yield return null;
			}
			Vignette.Hide();
			CustomInputFilter.ResetExclusiveInputTarget();

			// Find the scroll UI and snap to the appropriate screen
			HorizontalScrollSnap heroMenuScrollArea = NamedObject.GetNamedComponent<HorizontalScrollSnap>( "HeroMenuScrollArea" );
			if( heroMenuScrollArea != null ) {
				// Screen index 2 must match the index the scroll wait below checks.
				heroMenuScrollArea.SetScreen( 2, false );
			}

			// Notify the popup components that we are in tutorial mode which will prevent spark
			// upgrades from occurring in case the player dumps too much Power
			ColorPowerCell fireballColorPowerCell = NamedObject.GetNamedComponent<ColorPowerCell>(
				"FireballColorPowerCell" );
			if( fireballColorPowerCell != null ) {
				fireballColorPowerCell.IsInTutorialMode = true;
			}

			// Show a vignette indicating the scroll area is blocked without highlighting anything
			Vignette.Show( null, 0, true, false );

			// Wait for the player to scroll into the fireball menu
			while( heroMenuScrollArea != null && ( heroMenuScrollArea.IsDragging || heroMenuScrollArea.CurrentScreen() != 2 ) ) {
				yield return null;
			}

			Vignette.Hide();
			// Scrolling stays disabled until the upgrade is done and is re-enabled at the end.
			if( heroMenuScrollArea != null ) {
				heroMenuScrollArea.GetComponent<ScrollRect>().enabled = false;
			}

			if( fireballColorPowerCell == null ) {
				// Without the cell there is nothing to upgrade, so scrolling, the battle and the
				// stage listener are given back.
				if( heroMenuScrollArea != null ) {
					heroMenuScrollArea.GetComponent<ScrollRect>().enabled = true;
				}
				LocalPlayer.data.battleState.Resume( pauseId );
				UnregisterEvents();
				yield break;
			}

			// Spawn the vignette pointing to the upgrade button for fireball color power
			Vignette.Show( fireballColorPowerCell.upgradeButton.GetComponent<RectTransform>(), 200.0f, false, true );
			CustomInputFilter.TrySetExclusiveInputTarget( fireballColorPowerCell.upgradeButton.gameObject );

			// Wait for the power to level up to level 2
			while( LocalPlayer.data.arkPowers.GetPowerForColor( PowerColor.Purple ).Level < 2 ) {
				yield return null;
			}

			// Tutorial objectives completed; player may freely use the window
			fireballColorPowerCell.IsInTutorialMode = false;
			CustomInputFilter.ResetExclusiveInputTarget();
			Vignette.Hide();
			if( heroMenuScrollArea != null ) {
				heroMenuScrollArea.GetComponent<ScrollRect>().enabled = true;
			}

			LocalPlayer.data.battleState.Resume( pauseId );
			UnregisterEvents();
		}
	}
}

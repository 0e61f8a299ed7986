/*
 * When a color power unlock popup for this component's powerColor closes, this tutorial guides the
 * player to activate that power's ability. It dims everything except the skill area, limits input
 * to the hero slot, pauses the battle and shows a drag-up animation until the ability reports
 * Active. The tutorial id comes from powerColor, so one component type serves five tutorials. The
 * popup listener is added only while the tutorial is unshown, and is removed on disable, on a
 * reshow attempt and when the routine finishes.
 */
using System.Collections;
using UnityEngine;

namespace Game
{
	public class ColorPowerActivationTutorial : Tutorial
	{
		public static readonly TutorialId UpgradePrerequisiteTutorialId = TutorialId.PurplePowerActivation;

		public PowerColor powerColor;
		public RectTransform skillTutorialArea;
		public HeroSlot heroSlot;
		public SkillDragUpTutorialPrefab uiTutorialPrefab;
		GameObject uiTutorialObj;

		/// <summary>
		/// Guards against adding the popup handler twice when OnEnable runs again, and against
		/// removing one that was never added.
		/// </summary>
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
			// Disabling can interrupt the routine while the animation object exists, so it is
			// destroyed here as well.
			DestroyUITutorialObject();
			base.OnDisable();
		}

		void RegisterEvents ()
		{
			if( !hasRegisteredEvents ) {
				ColorPowerUnlockPopup.onClosed += OnColorPowerUnlockPopupClosed;
				hasRegisteredEvents = true;
			}
		}

		void UnregisterEvents ()
		{
			if( hasRegisteredEvents ) {
				ColorPowerUnlockPopup.onClosed -= OnColorPowerUnlockPopupClosed;
				hasRegisteredEvents = false;
			}
		}

		void OnColorPowerUnlockPopupClosed( ColorPowerUnlockPopup popup )
		{
			// Only this component's color triggers the tutorial; a Purple component ignores a
			// Green popup closing.
			if( popup != null && popup.powerColor == powerColor ) {
				Show();
			}
		}

		protected override TutorialId GetId ()
		{
			switch( powerColor ) {
			case PowerColor.Green:	return TutorialId.GreenPowerActivation;
			case PowerColor.Purple:	return TutorialId.PurplePowerActivation;
			case PowerColor.Yellow:	return TutorialId.YellowPowerActivation;
			case PowerColor.Red:	return TutorialId.RedPowerActivation;
			case PowerColor.Blue:	return TutorialId.BluePowerActivation;
			// Any other color falls back to the Green id and shares its shown state.
			default:				return TutorialId.GreenPowerActivation;
			}
		}

		protected override void OnReshowAttempt ()
		{
			UnregisterEvents();
		}

		protected override IEnumerator TutorialRoutine ()
		{
			ArkPower arkPower = LocalPlayer.data.arkPowers.GetPowerForColor( powerColor );
			ActiveAbility ability = arkPower != null ? arkPower.GetActiveAbility() : null;

			// If the power is not owned or has no active ability, no pause or highlight is set up
			// and needsReRun is set instead.
			if( arkPower != null && arkPower.IsOwned && ability != null ) {
				// Will show the UI to mention the specific skill and power color.
				string instructionText = powerColor == PowerColor.Green ? Localization.Get( "ID_INSTRUCTION_USE_SKILLS" ) : string.Empty;
				Vignette.Show( skillTutorialArea, 120.0f, true, false, instructionText );
				CustomInputFilter.TrySetExclusiveInputTarget( heroSlot.gameObject );

				string pauseId = GetPauseId();
				LocalPlayer.data.battleState.Pause( pauseId );

				// Spawn the prefab animation directly below the relevant slot. Must be a child or the
				// skill icons won't be masked and will render outside the red vignette
				uiTutorialObj = Instantiate( uiTutorialPrefab.gameObject );
				uiTutorialObj.transform.SetParent( skillTutorialArea, false );
				uiTutorialObj.transform.localPosition = uiTutorialPrefab.transform.localPosition;

				SkillDragUpTutorialPrefab skillComponent = uiTutorialObj.GetComponent<SkillDragUpTutorialPrefab>();
				if( skillComponent != null ) {
					skillComponent.SetColorBasedSprite( powerColor );
				}

				// Wait until the player activates the ability
				while( ability.GetState() != ActiveAbility.ActivationState.Active ) {
					yield return null;
				}

				DestroyUITutorialObject();
				LocalPlayer.data.battleState.Resume( pauseId );
				CustomInputFilter.ResetExclusiveInputTarget();
				Vignette.Hide();
				UnregisterEvents();
			} else {
				needsReRun = true;
			}
		}

		void DestroyUITutorialObject()
		{
			if( uiTutorialObj != null ) {
				Destroy( uiTutorialObj );
				uiTutorialObj = null;
			}
		}
	}
}

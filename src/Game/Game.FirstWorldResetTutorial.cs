using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace Game
{
	/// <summary>
	/// Walks through opening the hero menu, scrolling to the relic page, buying a slot, equipping
	/// the first relic and upgrading it. It starts with the battle after the first world reset.
	/// </summary>
	public class FirstWorldResetTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.FirstWorldReset;

		public GameObject heroMenuButtonRoot;
		public Button heroMenuButton;

		protected override void OnDisable ()
		{
			// Intentionally skipping vignette, input filter and popup cleanup in case the player closed the app during routine
			base.OnDisable();
		}

		protected override TutorialId GetId ()
		{
			return id;
		}

		void Start ()
		{
			Show();
		}

		protected override bool Initialize ()
		{
			return !LocalPlayer.data.IsOnFTUERun();
		}

		protected override IEnumerator TutorialRoutine ()
		{
			// The relics open with the first reset
			LocalPlayer.data.features.UnlockFeature( FeatureId.Artifacts );

			// Wait until all popups are hidden
			while( PopupBase.IsAnyPopupVisible() ) {
				yield return null;
			}

			// Lock input to the crown button
			CustomInputFilter.TrySetExclusiveInputTarget( heroMenuButtonRoot );

			// Make sure crown is visible
			heroMenuButtonRoot.SetActiveChecked( true );

			// Show a popup indicating the player should tap the highlighted button
			Vignette.Show( heroMenuButton.GetComponent<RectTransform>(), 80.0f, true, true );

			// Wait for the Vignette to spawn (animation time)
			while( !Vignette.IsSpawned ) {
				yield return null;
			}

			// Wait for the Power menu to be opened
			while( !HeroMenuPopup.IsVisible() ) {
				yield return null;
			}

			Vignette.Hide();

			HorizontalScrollSnap heroMenuScrollArea = NamedObject.GetNamedComponent<HorizontalScrollSnap>( "HeroMenuScrollArea" );

			// Lock input to the scroll area so the player can begin scrolling to the relics
			CustomInputFilter.ResetExclusiveInputTarget();
			// Each new exclusive target is preceded by a reset of the previous one. The same
			// pairing repeats for every step below.
			CustomInputFilter.TrySetExclusiveInputTarget( heroMenuScrollArea.gameObject );

			// Find the arrow guidance and show it
			AnimatedTutorialObject swipePageLeftTutorial = NamedObject.GetNamedComponent<AnimatedTutorialObject>( "SwipePageLeftTutorial" );
			if( swipePageLeftTutorial != null ) {
				swipePageLeftTutorial.SetVisible( true );
			}

			// Waits until the scrollview is slid all the way to the negative end
			while( heroMenuScrollArea != null && heroMenuScrollArea.CurrentScreen() != 0 && HeroMenuPopup.IsVisible() ) {
				yield return null;
			}

			// Done, hide the tutorial arrow
			if( swipePageLeftTutorial != null ) {
				swipePageLeftTutorial.SetVisible( false );
			}

			// Lock out the scroll area from further input
			TwoWayScrollRect artifactPageScrollArea = NamedObject.GetNamedComponent<TwoWayScrollRect>( "HeroMenuTwoWayScrollRect" );
			// Blocking the two-way scroll keeps the purchase button under the highlight.
			artifactPageScrollArea.SetBlockInput( true );

			// Find the artifact tab and help create a vignette to highlight the relic purchase button
			GameObject artifactSlotPurchaseButton = NamedObject.Get( "ArtifactSlotPurchaseButton" );

			// Lock input to the relic slot purchase button
			CustomInputFilter.ResetExclusiveInputTarget();
			CustomInputFilter.TrySetExclusiveInputTarget( artifactSlotPurchaseButton );

			// Wait for all scrolling to finish
			while( heroMenuScrollArea.IsDragging ) {
				yield return null;
			}

			string message = Localization.Get( "ID_ARTIFACT_TUTORIAL_1" );
			Vignette.Show( artifactSlotPurchaseButton.GetComponent<RectTransform>(), 120.0f, false, true, message, null, true );

			// Wait for the slot to unlock before allowing player to interact with it (don't want to make
			// the player cancel the relic pick claim popup)
			while( LocalPlayer.data.artifacts.SlotCount == 0 ) {
				yield return null;
			}
			yield return null; // Skip one frame to let hidden popups register

			Vignette.Hide();

			// Once the relic is picked, the HeroMenuArtifactPageController will be in equip mode; wait until this happens
			HeroMenuPageArtifactsMain heroMenuPageArtifacts = NamedObject.GetNamedComponent<HeroMenuPageArtifactsMain>( "HeroMenuPageArtifacts" );

			// Find the equip button in the player list
			Transform equipButton = heroMenuPageArtifacts.ownedArtifacts.transform.GetChild( 0 );
			CustomInputFilter.ResetExclusiveInputTarget();
			CustomInputFilter.TrySetExclusiveInputTarget( equipButton.gameObject );

			message = Localization.Get( "ID_ARTIFACT_TUTORIAL_2" );
			Vignette.Show( equipButton.GetComponent<RectTransform>(), 150.0f, false, false, message, null, true );

			while( !heroMenuPageArtifacts.inEquipMode ) {
				yield return null;
			}
			Vignette.Hide();

			// Hack (wish was needed) to not break the layout after equipping an artifact (wait for animation to finish)
			yield return new WaitForSeconds( 0.5f );

			// Find the slug hammer to equip
			Transform slugHammerRelic = heroMenuPageArtifacts.FirstEquippableArtifact.transform;

			CustomInputFilter.ResetExclusiveInputTarget();
			CustomInputFilter.TrySetExclusiveInputTarget( slugHammerRelic.gameObject );

			Vignette.Show( slugHammerRelic.GetComponent<RectTransform>(), 150.0f, false, false, string.Empty, null, false );

			// Equip mode ends once the relic has been equipped.
			while( heroMenuPageArtifacts.inEquipMode ) {
				yield return null;
			}
			Vignette.Hide();

			// Hack (wish was needed) to not break the layout after equipping an artifact (wait for animation to finish)
			yield return new WaitForSeconds( 0.5f );

			// Find the newly equipped item in the list and show a vignette pointing to it
			slugHammerRelic = heroMenuPageArtifacts.ownedArtifacts.transform.GetChild( 0 );

			CustomInputFilter.ResetExclusiveInputTarget();
			CustomInputFilter.TrySetExclusiveInputTarget( slugHammerRelic.gameObject );
			message = Localization.Get( "ID_ARTIFACT_TUTORIAL_3" );
			Vignette.Show( slugHammerRelic.GetComponent<RectTransform>(), 150.0f, false, false, message, null, true );

			// Needs both no popup still spawning and the item popup visible before moving on.
			while( PopupBase.IsAnyPopupSpawning() || !PopupBase.IsVisible<ArtifactItemPopup>() ) {
				yield return null;
			}
			Vignette.Hide();

			// Hack to wait for the popup to fully animate in
			yield return new WaitForSeconds( 0.4f );

			// Highlight the upgrade button and force the player to tap it, otherwise this is object is always visible and overlapping tutorials
			GameObject artifactItemUpgradeButton = NamedObject.Get( "ArtifactItemUpgradeButton" );
			CustomInputFilter.ResetExclusiveInputTarget();
			CustomInputFilter.TrySetExclusiveInputTarget( artifactItemUpgradeButton );
			yield return new WaitForSeconds( 0.1f );

			// Create a vignette that blocks only the upgrade button
			message = Localization.Get( "ID_ARTIFACT_TUTORIAL_4" );
			Vignette.Show( artifactItemUpgradeButton.GetComponent<RectTransform>(), 150, false, false, message, null, true );

			// Wait until the player clicks upgrade button; event will be caught if upgrade is successful
			bool hasUpgraded = false;
			System.Action<ArtifactItem> upgradeCallback = ( ArtifactItem artifactItem ) => {
				hasUpgraded = true;
			};
			Artifacts.onArtifactUpgraded += upgradeCallback;
			while( !hasUpgraded ) {
				yield return null;
			}
			Artifacts.onArtifactUpgraded -= upgradeCallback;
			Vignette.Hide();
			artifactPageScrollArea.SetBlockInput( false );

			CustomInputFilter.ResetExclusiveInputTarget();
		}
	}
}

using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Triggered when the GemTutorial version of the boss lose popup closes. Guides the player
	/// through buying the small time warp in the shop.
	/// </summary>
	public class GemUsageTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.GemUsage;

		bool hasRegisteredEvents;
		public GameObject shopButton;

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
				BossLosePopup.onBossLosePopupClosed += OnBossLosePopupClosed;
				hasRegisteredEvents = true;
			}
		}

		void UnregisterEvents ()
		{
			if( hasRegisteredEvents ) {
				BossLosePopup.onBossLosePopupClosed -= OnBossLosePopupClosed;
				hasRegisteredEvents = false;
			}
		}

		void OnBossLosePopupClosed( bool isSuccess, BossLosePopup.PopupVersion popupVersion )
		{
			if( popupVersion == BossLosePopup.PopupVersion.GemTutorial ) {
				Show();
			}
		}

		/// <summary>
		/// True when the small time warp can be bought. The routine reruns until this holds.
		/// </summary>
		public static bool CanShow()
		{
			JourneyBoosts.TimeWarp timeWarp = LocalPlayer.data.journeyBoosts.GetTimeWarp( TimeWarpId.TimeWarpSmall );
			return timeWarp.CanPurchase();
		}

		public static bool HasBeenShown()
		{
			return HasBeenShown( id );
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
			// If the time warp cannot be bought we wait and retry
			if( !CanShow() ) {
				// Leaves before pausing or switching the shop mode, so nothing has to be undone.
				needsReRun = true;
				yield break;
			}

			string pauseId = GetPauseId();
			LocalPlayer.data.battleState.Pause( pauseId );

			// Set the shop to special tutorial mode where only the cheapest time warp is visible
			ShopSettings.Instance().SetCoinPurchaseTutorialMode( true );

			// Highlight the shop button and wait for the player to open the shop
			CustomInputFilter.TrySetExclusiveInputTarget( shopButton );
			Vignette.Show( shopButton.GetComponent<RectTransform>(), 300.0f, false, true );

			// Wait for the shop to be opened
			while( !ShopPopup.IsVisible<ShopPopup>() ) {
				yield return null;
			}

			// Shop is being show so remove the vignette that will be in the way
			AlwaysAllowedInputTarget alwaysAllowedInputTarget = FindObjectOfType<ShopPopup>().GetComponent<AlwaysAllowedInputTarget>();
			// Kept in a local so the shop's component can be re-enabled once the warp popup
			// appears.
			alwaysAllowedInputTarget.enabled = false;
			// The battle resumes as soon as the shop is open. The pause only covers the way to the
			// shop button.
			LocalPlayer.data.battleState.Resume( pauseId );
			CustomInputFilter.ResetExclusiveInputTarget();
			Vignette.Hide();

			// Wait a moment for the popup
			yield return new WaitForSeconds( 0.1f );

			// We need to lock all input several times in a row
			CustomInputFilter.SetAllInputBlock( true );

			DeepLinking.Open( "shop", new string[] { "boosts" } );
			TwoWayScrollRect boostsTwoWayScrollRect = NamedObject.GetNamedComponent<TwoWayScrollRect>( "BoostsPageTwoWayScrollRect" );
			boostsTwoWayScrollRect.SetBlockInput( true );

			// Input stays blocked for 0.5 s while the boosts page opens and its scroll is blocked.
			yield return new WaitForSeconds( 0.5f );
			CustomInputFilter.SetAllInputBlock( false );

			// Targets the first coin purchase cell, the one tutorial mode leaves visible.
			YellowMiteShopUICell cell = NamedObject.GetNamedComponent<YellowMiteShopUICell>( ShopYellowMiteSection.FirstCoinPurchaseCellId );
			Vignette.Show( cell.GetComponent<RectTransform>(), 300.0f, false, false );

			CustomInputFilter.TrySetExclusiveInputTarget( cell.purchaseButton.gameObject );

			// Popup is spawning so wait until done
			while( !PopupBase.IsVisible<YellowMiteTimeWarpPopup>() ) {
				yield return null;
			}

			// Restore the shop's input target
			if( ( bool ) alwaysAllowedInputTarget ) {
				alwaysAllowedInputTarget.enabled = true;
			}

			// The variable is reused. From here on it refers to the warp popup's component, not
			// the shop's.
			alwaysAllowedInputTarget = FindObjectOfType<YellowMiteTimeWarpPopup>().GetComponent<AlwaysAllowedInputTarget>();

			// Clear the filter so we can take over ourselves again now and show the done button
			if( ( bool ) alwaysAllowedInputTarget ) {
				alwaysAllowedInputTarget.enabled = false;
			}
			CustomInputFilter.ResetExclusiveInputTarget();

			// Remove the vignette so we can get a better overview of the situation
			Vignette.Hide();

			Button purchaseCoinBoostButton = NamedObject.GetNamedComponent<Button>( "PurchaseCoinBoostButton" );
			CustomInputFilter.TrySetExclusiveInputTarget( purchaseCoinBoostButton.gameObject );
			bool purchaseDone = false;

			System.Action<ShopSettings.YellowMiteOffer> purchaseEvent = ( ShopSettings.YellowMiteOffer offer ) => { 
				purchaseDone = true;
			};

			ShopSettings.YellowMiteOffer.onPurchased += purchaseEvent;
			while( !purchaseDone ) {
				yield return null;
			}
			ShopSettings.YellowMiteOffer.onPurchased -= purchaseEvent;
			// Marked shown only after a completed purchase event, so closing the popup without
			// buying leaves the routine waiting.
			Tutorial.SetShown( GetId() );

			while( PopupBase.IsVisible<YellowMiteTimeWarpPopup>() ) {
				yield return null;
			}

			// Restore the filter again, so the player can click "back" and exit the window
			if( ( bool ) alwaysAllowedInputTarget ) {
				alwaysAllowedInputTarget.enabled = true;
			}
			CustomInputFilter.ResetExclusiveInputTarget();

			// Restore coin shop display
			ShopSettings.Instance().SetCoinPurchaseTutorialMode( false );

			// Find the back button
			Button backButton = NamedObject.GetNamedComponent<Button>( "ShopBackButton" );

			// If the back button is not found, nothing is highlighted, and the wait still ends
			// when the shop closes.
			if( backButton != null ) {
				CustomInputFilter.TrySetExclusiveInputTarget( backButton.gameObject );
				Vignette.Show( backButton.GetComponent<RectTransform>(), 200.0f, false, false );
			}

			while( PopupBase.IsVisible<ShopPopup>() ) {
				yield return null;
			}

			Vignette.Hide();
			CustomInputFilter.ResetExclusiveInputTarget();
		}
	}
}

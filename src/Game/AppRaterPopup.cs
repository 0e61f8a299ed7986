using UnityEngine;
using System;
using System.Collections;

namespace Game
{
	public class AppRaterPopup : PopupBase 
	{
		// --------------------------------------------------------------------------
		// Public variables
		// --------------------------------------------------------------------------

		public GameObject defaultImageRoot;
		public GameObject starsVersionImageRoot;

		public static Action<bool> onAppRateResult;

		// --------------------------------------------------------------------------
		// Private variables
		// --------------------------------------------------------------------------
		
		static readonly string POPUP_SCENE_NAME = "AppRaterPopup";

		// --------------------------------------------------------------------------
		// Public methods
		// --------------------------------------------------------------------------
		
		public static IEnumerator TrySpawnRoutine()
		{
			// onDone clears the flag. The routine ends when the popup finishes, or at once when
			// the popup is not spawned.
			var isShowing = true;

			Content content = new Content
			{
				onDone = (bool unused) => { isShowing = false; }
			};

			TrySpawn(content);

			while (isShowing)
			{
				yield return null;
			}
		}
		
		public static void TrySpawn(Content content = null)
		{
			// Spawns only while the AppRated counter is 0. Rate now raises the counter, so after
			// that the popup is skipped.
			if (LocalPlayer.data.counters.Get(CounterType.AppRated) < 1)
			{
				Spawn(POPUP_SCENE_NAME, content);
			}
			else
			{
				//still trigger the onDone, since the popup is "done"
				if (content != null && content.onDone != null)
				{
					content.onDone(false);
				}
			}
		}
		
		// --------------------------------------------------------------------------
		// PopupBase events
		// --------------------------------------------------------------------------
		
		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}
		
		protected override void InitContent(Content content)
		{
			//track how many times the popup has been shown
			LocalPlayer.data.counters.Increment(CounterType.AppRatePopupShown);

			// Always false here, so the default image shows and the stars version stays hidden.
			var isStarsVariant = false;

			//init the correct image
			defaultImageRoot.SetActiveChecked(!isStarsVariant);
			starsVersionImageRoot.SetActiveChecked(isStarsVariant);
		}
		
		// --------------------------------------------------------------------------
		// Events
		// --------------------------------------------------------------------------

		public void OnMaybeLaterButtonPressed()
		{
			// Show was triggered with "no" response
			if (onAppRateResult != null)
			{
				onAppRateResult(false);
			}
			
			Close(false);
		}
		
		public void OnRateNowButtonPressed()
		{
			// Go to app store
			var url = GameSettings.Instance().rateUrls.GetURL();
			// The store page opens before the counter is raised and the popup closes.
			Application.OpenURL(url);
			
			// Update data so this popup is unavailable
			LocalPlayer.data.counters.Increment(CounterType.AppRated);
			
			// Show was triggered with "yes" response
			if (onAppRateResult != null)
			{
				onAppRateResult(true);
			}
			
			Close(true);
		}
	}
}

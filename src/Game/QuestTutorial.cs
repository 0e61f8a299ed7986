/*
 * Introduces quests the first time a stage above 10 starts. A StagePart.onStart handler,
 * registered only while the tutorial is unshown, calls Show. TutorialRoutine then waits for popups
 * to clear, pauses the battle and plays the quest panel unlock. A player whose max stage is
 * exactly 11 gets the full guided flow through the quests popup and a Beginner Bonus popup, ending
 * when gems are added; anyone else sees only the unlock animation. QuestView is unlocked at the
 * end in both cases.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

namespace Game
{
	public class QuestTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.Quests;

		public QuestPanel questPanel;
		public Text instructionText;
		public CanvasGroupToggler instructionTextToggler;
		public ItemExplosion instructionTextExplosionPrefab;
		public RectTransform startAnimationVignetteRect;

		/// <summary>
		/// Guards the subscription so register and unregister can each run more than once without
		/// doubling or removing the handler twice.
		/// </summary>
		bool hasRegisteredEvents = false;

		protected override void OnAwake()
		{
			hasRegisteredEvents = false;
		}

		void OnEnable()
		{
			if (!HasBeenShown(GetId()))
			{
				RegisterEvents();
			}
		}

		protected override void OnDisable()
		{
			UnregisterEvents();

			base.OnDisable();
		}

		void RegisterEvents()
		{
			if (!hasRegisteredEvents) 
			{
				StagePart.onStart += OnStagePartStart;
				hasRegisteredEvents = true;
			}
		}

		void UnregisterEvents()
		{
			if (hasRegisteredEvents) 
			{
				StagePart.onStart -= OnStagePartStart;
				hasRegisteredEvents = false;
			}
		}

		/// <summary>
		/// Each stage part start past stage 10 calls Show until OnReshowAttempt or OnDisable
		/// unsubscribes.
		/// </summary>
		void OnStagePartStart(StagePart stagePart)
		{
			if (stagePart.stageDefinition.StageNumber > 10)
			{
				Show();
			}
		}

		/// <summary>
		/// Hides the base static HasBeenShown with a parameterless version fixed to this tutorial's
		/// id.
		/// </summary>
		new public static bool HasBeenShown()
		{
			return Tutorial.HasBeenShown(id);
		}

		protected override TutorialId GetId()
		{
			return id;
		}

		protected override void OnReshowAttempt()
		{
			UnregisterEvents();
		}

		protected override IEnumerator TutorialRoutine()
		{
			//wait a frame anyway to make sure all managers are initialized
			yield return null;

			// Waits until neither any popup nor the offline treasure popup is visible before
			// pausing and blocking all input.
			while (PopupBase.IsAnyPopupVisible() || OfflineTreasurePopup.IsVisible())
			{
				yield return null;
			}

			string pauseId = GetPauseId();
			LocalPlayer.data.battleState.Pause(pauseId);
			CustomInputFilter.SetAllInputBlock(true);

			if (LocalPlayer.data.progress.maxStageNumber == 11) //only 1xx quest is in game
			{
				// The unlock callback bursts particles at the instruction text and hides the text
				// immediately.
				questPanel.StartUnlockAnimation(delegate ()
	            {
	            	var itemExplosion = (ItemExplosion)Instantiate(instructionTextExplosionPrefab, instructionText.transform.position, Quaternion.identity);
					itemExplosion.transform.SetParent(questPanel.transform, true);
            		itemExplosion.Explode();

	            	instructionTextToggler.SetVisibleImmediate(false);
	            });

	            instructionText.text = Localization.Get("ID_TUTORIAL_INTRO_INSTRUCTION_GOTO_STAGE", 10);
				instructionTextToggler.SetVisible(true);

	            // The panel is spotlighted for a fixed five seconds while all input stays blocked;
	            // afterwards, input goes only to the quest panel.
	            Vignette.Show(startAnimationVignetteRect, 300f);
	            yield return new WaitForSeconds(5.0f);
				Vignette.Hide();

				CustomInputFilter.SetAllInputBlock(false);

				CustomInputFilter.TrySetExclusiveInputTarget(questPanel.gameObject);

				Vignette.Show(questPanel.GetComponent<RectTransform>());

				// Resumes the battle once the quests popup opens, then waits for it to close.
				while (!PopupBase.IsVisible<QuestsPopup>())
				{
					yield return null;
				}

				Vignette.Hide();
				CustomInputFilter.ResetExclusiveInputTarget();

				LocalPlayer.data.battleState.Resume(pauseId);

				//quests popup
				while (PopupBase.IsVisible<QuestsPopup>())
				{
					yield return null;
				}

				//waits to collect 1xx quest rewards.

				//special reward for 1xx quest: closing the 1xx quest popup spawns a Beginner Bonus popup for a slightly increased amount of gems
				BeginnerBonusPopup.Spawn();

				while (!PopupBase.IsVisible<BeginnerBonusPopup>())
				{
					yield return null;
				}

				//Wait until gems are rewarded
				var done = false;
				// Only a gems addition ends the wait; other currencies are ignored.
				Action<ItemCurrency.AddEventArgs> gemsAddedEvent = delegate(ItemCurrency.AddEventArgs args)
				{
					if (args.currency.GetCurrencyType() == CurrencyType.Gems)
					{
	        			done = true;
					}
	        	};
	        	ItemCurrency.onAdded += gemsAddedEvent;
	        	while (!done)
	        	{
	        		yield return null;
	        	}
	        	ItemCurrency.onAdded -= gemsAddedEvent;
			}
			else
			{
				// Other players get the unlock animation with an empty callback and are released
				// at once.
				questPanel.StartUnlockAnimation(delegate ()
	            {
	            });

				CustomInputFilter.SetAllInputBlock(false);
				LocalPlayer.data.battleState.Resume(pauseId);
			}

			LocalPlayer.data.features.UnlockFeature(FeatureId.QuestView); //make sure the UI part stays cleared when re-showing the tutorial
		}
	}
}

/*
 * Runs the first-session tutorial as a chain of steps. Each step is skipped once its funnel flag
 * is set, so a restart resumes at the first unfinished step. Initialize sets up the scene: a
 * zoomed-in full-screen camera, hidden UI and an intro scene loaded on top. TutorialRoutine then
 * plays the intro animation, a speech bubble, the tap-to-slap and zoom-out phase, two guided slap
 * upgrades, the purchase of Temper and his upgrade to level 2. Each guided upgrade follows one
 * pattern: wait for coins and closed popups, pause the battle, lock input to the target, show a
 * vignette, wait for the upgrade, then release. Separately, a StagePart.onStart handler shows a
 * reach-stage objective to players who have never reset the portal.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Game
{
	public class IntroTutorial : Tutorial
	{
		public static readonly TutorialId id = TutorialId.Intro;

		//level at which objective messages are put in place
		static readonly int minStageObjectiveStage = 7;

		/// <summary>
		/// Loaded additively by Initialize and unloaded by TutorialRoutine once the intro animation
		/// ends.
		/// </summary>
		static readonly string introSceneName = "Intro";

		public BattleScene battleScene;
		public BattleSceneCameraController battleSceneCameraController;

		public Text instructionText;
		public CanvasGroupToggler instructionTextToggler;

		public Transform meteorbUpgradeTargetTransform;

		public Transform greenSlotUpgradeTargetTransform;
		public Transform purpleSlotUpgradeTargetTransform;
		public Transform yellowSlotUpgradeTargetTransform;
		public Transform redSlotUpgradeTargetTransform;
		public Transform blueSlotUpgradeTargetTransform;

		/// <summary>
		/// Extra vignette cutout kept open during each guided upgrade, so the coin counter stays
		/// visible next to the highlighted button.
		/// </summary>
		public RectTransform coinCounterAreaTransform;

		public ItemExplosion coinExplosionPrefab;
		public Transform coinExplosionSpawnTransform;
		public Transform tapSkillCoinParticleTarget;
		public Transform temperUpgradeCoinParticleTarget;

		bool isShowingHireTutorial = false;

		/// <summary>
		/// Guards the StagePart.onStart subscription, so RegisterEvents and UnregisterEvents can be
		/// called repeatedly without adding or removing the handler twice.
		/// </summary>
		bool hasRegisteredEvents = false;

		/// <summary>
		/// True while ShowStageObjectiveRoutine runs; OnStagePartStart ignores stage starts during
		/// that time, so only one objective routine is started at once.
		/// </summary>
		bool isShowingStageObjective = false;

		/// <summary>
		/// Set only when Initialize actually loads the intro scene, so TutorialRoutine unloads it
		/// only in that case.
		/// </summary>
		bool hasLoadedIntroScene = false;

		protected override void OnAwake()
		{
			hasRegisteredEvents = false;
            isShowingHireTutorial = false;
			isShowingStageObjective = false;
        }

		/// <summary>
		/// Subscribes to stage starts only for players who have not reset the portal; the handler
		/// unsubscribes itself once that no longer holds.
		/// </summary>
		void OnEnable()
		{
			if (ShouldShowStageObjectives()) 
			{
				RegisterEvents();
			}
		}

		/// <summary>
		/// Unsubscribes before the base shutdown and clears both flags, so a later enable starts
		/// with no objective marked as running.
		/// </summary>
		protected override void OnDisable()
		{
			UnregisterEvents();

			base.OnDisable();

			isShowingHireTutorial = false;
			isShowingStageObjective = false;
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

		//objective to get to a certain stage is only accepted if the player hasn't prestiged, to be safe
		bool ShouldShowStageObjectives()
		{
			return (LocalPlayer.data.modes.main.portal.GetResetCount() < 1);
		}

		/// <summary>
		/// Starts the objective from stage 7 on (minStageObjectiveStage), with the target fixed at
		/// 10. A player starting stage 8 is told to reach stage 10. From stage 10 on, the routine
		/// finds the target already met and ends at once.
		/// </summary>
		void OnStagePartStart(StagePart stagePart)
		{
			if (!isShowingStageObjective) 
			{
				if (!ShouldShowStageObjectives()) 
				{
					UnregisterEvents();
					return;
				}

				var stageNumber = LocalPlayer.data.progress.stageNumber;
				if (stageNumber >= minStageObjectiveStage)
				{
					if (isShowingHireTutorial) 
					{
						StopAllCoroutines(); //stop the hire tutorial that we interrupt
						isShowingHireTutorial = false;
					} 

					int targetStage = 10;

					StartCoroutine(ShowStageObjectiveRoutine(targetStage));
				}
			}
		}

		/// <summary>
		/// Switches the instruction text with the target stage as argument, then polls the stage
		/// number each frame and hides the text once the target is reached; the flag is cleared on
		/// both paths.
		/// </summary>
		IEnumerator ShowStageObjectiveRoutine(int targetStage)
		{
			isShowingStageObjective = true;

			if (LocalPlayer.data.progress.stageNumber < targetStage) 
			{
				yield return StartCoroutine(SwitchInstructionText("ID_TUTORIAL_INTRO_INSTRUCTION_GOTO_STAGE", targetStage));
				while (LocalPlayer.data.progress.stageNumber < targetStage)
				{
					yield return null;
				}
				instructionTextToggler.SetVisible(false);
			}

			isShowingStageObjective = false;
		}

		protected override TutorialId GetId()
		{
			return id;
		}

		/// <summary>
		/// For players past stage 1 or with at least one reset, unlocks the coin counter, stage
		/// counter and DPS text. TutorialRoutine otherwise unlocks these during its zoom-out and
		/// Temper steps.
		/// </summary>
		protected override void OnReshowAttempt()
		{
			if (LocalPlayer.data.progress.stageNumber > 1
			    || LocalPlayer.data.counters.Get(CounterType.Resets) >= 1)
			{
				LocalPlayer.data.features.UnlockFeature(FeatureId.CoinCounter);
				LocalPlayer.data.features.UnlockFeature(FeatureId.StageCounter);
				LocalPlayer.data.features.UnlockFeature(FeatureId.DPSText);
			}
		}

		/// <summary>
		/// Marks the launch step as shown, since this tutorial takes its place. Always returns
		/// true.
		/// </summary>
		protected override bool Initialize()
		{
			var tutorialFunnel = LocalPlayer.data.tutorialFunnel;
			
			//intro tutorial does not do launch tutorial
			tutorialFunnel.SetShown(TutorialFunnelId.S000_Launch);

			// Until the zoom-out step is done, the camera is forced full screen and the top bar
			// and interactive UI are hidden immediately; TutorialRoutine restores them after that
			// step.
			if (!tutorialFunnel.HasBeenShown(TutorialFunnelId.S030_ZoomOut))
			{
				RideCameraIpadLayout.forceFullScreenCamera = true;
				IpadLayouter.Instance().Layout();
				battleScene.interactableUIToggler.SetVisibleImmediate(false);
				battleScene.topBarToggler.SetVisibleImmediate(false);
				battleSceneCameraController.SetZoomedIn();
			}

			hasLoadedIntroScene = false;
			// The intro scene is loaded additively over the battle, with the ride hidden and the
			// stage held by the "Intro" story stop; TutorialRoutine undoes all three.
			if (!tutorialFunnel.HasBeenShown(TutorialFunnelId.S010_Intro))
			{
				StageLoader.Instance().SetRideVisible(false);
				SceneManager.LoadScene(introSceneName, LoadSceneMode.Additive);
				StageLoader.Instance().EnableStoryStop("Intro");

				hasLoadedIntroScene = true;
			}

			return true;
		}

		/// <summary>
		/// Every pause uses the same pause id, so each Pause is matched by a Resume with that id,
		/// and EnsureResume resumes it once more at the end.
		/// </summary>
		protected override IEnumerator TutorialRoutine()
		{
			string pauseId = GetPauseId();
			var tutorialFunnel = LocalPlayer.data.tutorialFunnel;

			if (!tutorialFunnel.HasBeenShown(TutorialFunnelId.S010_Intro))
			{
				LocalPlayer.data.battleState.Pause(pauseId);
				instructionText.text = string.Empty;
				yield return null;

				// Waits for the intro animation to raise the named event "IntroEnd", then removes
				// the handler so it does not stay subscribed.
				bool isWaiting = true;
				Action<string> waitForIntroEnd = delegate(string eventName) 
				{
					if (eventName == "IntroEnd")
					{
						isWaiting = false;
					}
				};
				NamedAnimationEvent.onNamedEvent += waitForIntroEnd;
				while (isWaiting)
				{
					yield return null;
				}
				NamedAnimationEvent.onNamedEvent -= waitForIntroEnd;
				if (hasLoadedIntroScene)
				{
					SceneManager.UnloadScene(introSceneName);
					hasLoadedIntroScene = false;
				}

				StageLoader.Instance().SetRideVisible(true);
				StageLoader.Instance().DisableStoryStop("Intro");

				LocalPlayer.data.battleState.Resume(pauseId);

				tutorialFunnel.SetShown(TutorialFunnelId.S010_Intro);
			}

			// Pauses the battle for the Slug speech bubble, which appears after a one-second delay
			// and can be dismissed by tapping the background.
			if (!tutorialFunnel.HasBeenShown(TutorialFunnelId.S020_Start))
			{
				LocalPlayer.data.battleState.Pause(pauseId);

				//Wait a tad before the speech bubble pops in
				yield return new WaitForSeconds(1.0f);

				yield return StartCoroutine(SpeechBubble.ShowGenericMessageRoutine(new SpeechBubble.SpeechBubbleMessage(true, SpeechBubble.ID_Slug, null, "ID_TUTORIAL_INTRO_SLUG_SPEECH"){isDismissableFromBg=true}));

				LocalPlayer.data.battleState.Resume(pauseId);
				tutorialFunnel.SetShown(TutorialFunnelId.S020_Start);
			}

			if (!tutorialFunnel.HasBeenShown(TutorialFunnelId.S030_ZoomOut))
			{
				instructionText.text = Localization.Get("ID_TUTORIAL_INTRO_INSTRUCTION_TAP_TO_SLAP");
				instructionTextToggler.SetVisible(true);

				// Counts encounter wins through Encounter.onWin. Returning players past stage 1,
				// or with the tap skill above level 1, start at 10, which already satisfies every
				// wait below.
				int wonEncounters = 0;
				if (LocalPlayer.data.progress.stageNumber > 1 || LocalPlayer.data.attacks.tapSkill.Level > 1)
				{
					wonEncounters = 10; //so a stop will not trigger
				}

				Action<Encounter> onEncounterWin = delegate(Encounter e) { wonEncounters++; };
				Encounter.onWin += onEncounterWin;

				//Wait until fight won.
				while (wonEncounters < 1)
				{
					yield return null;
				}

				// After the first win, the instruction is cleared and the coin counter unlocked;
				// after the second win, the next instruction appears.
				instructionTextToggler.SetVisible(false);
				instructionText.text = string.Empty;

				LocalPlayer.data.features.UnlockFeature(FeatureId.CoinCounter);
				while (wonEncounters < 2)
				{
					yield return null;
				}

				instructionTextToggler.SetVisible(true);

				// Shows the coin target for the next tap skill upgrade, or no text when that
				// upgrade is already bought.
				if (LocalPlayer.data.attacks.tapSkill.Level < 2)
				{
					double upgradeCost = LocalPlayer.data.attacks.tapSkill.GetUpgradeCost();
					instructionText.text = Localization.Get("ID_TUTORIAL_INTRO_INSTRUCTION_EARN_COINS", Big.FormatShort(upgradeCost, "0.00"));
				}
				else
				{
					instructionText.text = string.Empty;
				}
				// Continues once six encounters are won or the player holds at least 5 coins,
				// whichever comes first.
				while (wonEncounters < 6 && LocalPlayer.data.funds.coins.Get() < 5)
				{
					yield return null;
				}
				
				Encounter.onWin -= onEncounterWin;

				// During the zoom-out, forceFullScreenTween makes the layout blend by
				// fullScreenTweenPhase from 0 to 1 while the camera zooms out.
				RideCameraIpadLayout.forceFullScreenCamera = false;
				RideCameraIpadLayout.forceFullScreenTween = true;
				RideCameraIpadLayout.fullScreenTweenPhase = 0.0f;
				IpadLayouter.Instance().Layout(); //initial layout
				var tweenDuration = 1.0f; //NOTE: should match BattleSceneCameraController.animationCurve
				var timer = tweenDuration;
				battleSceneCameraController.TriggerZoomOut();
				// Phase comes from elapsed time, not frame count. With 0.3 s frames the timer goes
				// 0.7, 0.4, 0.1, -0.2, giving phases 0.3, 0.6, 0.9, then 1.2 clamped to 1.0.
				while (timer > 0.0f)
				{
					yield return null;

					//complicated logic because each iteration may have a certain delay so this is not slot-tweening
					timer -= Time.deltaTime;
					var phase = Mathf.Clamp01(1.0f - (timer / tweenDuration));
					RideCameraIpadLayout.fullScreenTweenPhase = phase;
					IpadLayouter.Instance().Layout();
				}
				// Phase is set to exactly 1.0 and laid out once more before the tween mode is
				// turned off; a half-second pause then comes before the step is marked shown.
				yield return null;
				RideCameraIpadLayout.fullScreenTweenPhase = 1.0f;
				IpadLayouter.Instance().Layout();
				yield return null;
				RideCameraIpadLayout.forceFullScreenTween = false;
				IpadLayouter.Instance().Layout();
				yield return new WaitForSeconds(0.5f);

				tutorialFunnel.SetShown(TutorialFunnelId.S030_ZoomOut);
			}

			// Runs whether or not the zoom-out step was skipped, restoring the normal layout and
			// all three UI groups.
			RideCameraIpadLayout.forceFullScreenCamera = false;
			RideCameraIpadLayout.forceFullScreenTween = false;
			IpadLayouter.Instance().Layout();
			battleScene.topBarToggler.SetVisible(true);
			battleScene.interactableUIToggler.SetVisible(true);
			battleScene.battleUIToggler.SetVisible(true);

			// Shared by all three guided upgrades below.
			var extraCoinCounterVignetteTargets = new Vignette.ExtraTarget[]
			{
				new Vignette.ExtraTarget
				{
					targetRect = coinCounterAreaTransform,
					padding = 20.0f,
					shouldExpandToCircle = false
				}
			};

			// First slap upgrade, skipped if the tap skill is already level 2 or higher; the
			// funnel flag after it is set either way.
			if (LocalPlayer.data.attacks.tapSkill.Level < 2)
			{
				double upgradeCost = LocalPlayer.data.attacks.tapSkill.GetUpgradeCost();

				//wait for player to get enough coins, and don't show vignette until he gets out of the shop popup
				while (LocalPlayer.data.funds.coins.Get() < upgradeCost || PopupBase.IsVisible<ShopPopup>())
				{
					yield return null;
				}
				// Then waits for every popup to close, so the vignette never appears over one.
				while (PopupBase.IsAnyPopupVisible())
				{
					yield return null;
				}

				HideInstructionText();

				string upgradeInstructionText = Localization.Get("ID_INSTRUCTION_UPGRADE_TAP_1");

				// Input goes only to the meteorb upgrade button, and the battle stays paused until
				// the player buys the upgrade.
				CustomInputFilter.TrySetExclusiveInputTarget(meteorbUpgradeTargetTransform.gameObject);
				LocalPlayer.data.battleState.Pause(pauseId);

				Vignette.Show(meteorbUpgradeTargetTransform.GetComponent<RectTransform>(), 40f, true, true, upgradeInstructionText, extraCoinCounterVignetteTargets);

				// Level polling starts only once the vignette is spawned.
				while (!Vignette.IsSpawned)
				{
					yield return null;
				}

				while (LocalPlayer.data.attacks.tapSkill.Level < 2)
				{
					yield return null;
				}

				Vignette.Hide();

				// The coin burst uses the cost truncated to int as its particle count, so a cost
				// of 15.7 gives 15 particles.
				SpawnCoinEffect(tapSkillCoinParticleTarget, (int)upgradeCost);

				yield return new WaitForSeconds(2f);

				LocalPlayer.data.battleState.Resume(pauseId);
				CustomInputFilter.ResetExclusiveInputTarget();
			}

			tutorialFunnel.SetShown(TutorialFunnelId.S040_SlapUpgrade1);

			// Second slap upgrade, same flow as the first, except that the coin text fades in
			// through SwitchInstructionText.
			if (LocalPlayer.data.attacks.tapSkill.Level < 3)
			{
				double upgradeCost = LocalPlayer.data.attacks.tapSkill.GetUpgradeCost();

				yield return StartCoroutine(SwitchInstructionText("ID_TUTORIAL_INTRO_INSTRUCTION_EARN_COINS", Big.FormatShort(upgradeCost, "0.00")));

				//wait for player to get enough coins, and don't show vignette until he gets out of the shop popup
				while (LocalPlayer.data.funds.coins.Get() < upgradeCost || PopupBase.IsVisible<ShopPopup>())
				{
					yield return null;
				}
				while (PopupBase.IsAnyPopupVisible())
				{
					yield return null;
				}

				HideInstructionText();

				string upgradeInstructionText = Localization.Get("ID_INSTRUCTION_UPGRADE_TAP_2");

				CustomInputFilter.TrySetExclusiveInputTarget(meteorbUpgradeTargetTransform.gameObject);
				LocalPlayer.data.battleState.Pause(pauseId);

				Vignette.Show(meteorbUpgradeTargetTransform.GetComponent<RectTransform>(), 40f, true, true, upgradeInstructionText, extraCoinCounterVignetteTargets);

				while (!Vignette.IsSpawned)
				{
					yield return null;
				}

				// Unlike the first upgrade, this wait also ends when coins drop below the cost, so
				// the step finishes even if the coins are spent elsewhere.
				while (LocalPlayer.data.attacks.tapSkill.Level < 3 
						&& LocalPlayer.data.funds.coins.Get() >= upgradeCost)
				{
					yield return null;
				}

				Vignette.Hide();

				SpawnCoinEffect(tapSkillCoinParticleTarget, (int)upgradeCost);

				yield return new WaitForSeconds(2f);

				LocalPlayer.data.battleState.Resume(pauseId);
				CustomInputFilter.ResetExclusiveInputTarget();
			}

			tutorialFunnel.SetShown(TutorialFunnelId.S050_SlapUpgrade2);

			HideInstructionText();

			//get Temper
			bool hasTemper = LocalPlayer.data.heroes.HasHero(HeroType.GetById("TEMPER"));

			// Any hero purchase ends the wait, whichever hero it is.
			Action<Heroes.HeroBuyEventArgs> onHeroBought = delegate(Heroes.HeroBuyEventArgs args)
			{
				hasTemper = true;
			};
			Heroes.onHeroBought += onHeroBought;
			
			while (!hasTemper)
			{
				yield return null;
			}

			Heroes.onHeroBought -= onHeroBought;

			tutorialFunnel.SetShown(TutorialFunnelId.S060_Temper);

			//unlock these only after Temper is bought
			LocalPlayer.data.features.UnlockFeature(FeatureId.StageCounter);
			LocalPlayer.data.features.UnlockFeature(FeatureId.DPSText);

			//then upgrade him until level 2, but only if he still needs an upgrade
			var temperHero = LocalPlayer.data.heroes.GetHeroById("TEMPER");
			// Skipped if Temper is missing or already at linear level 2.
			if (temperHero != null && temperHero.LinearLevel < 2)
			{
				double upgradeCost = temperHero.levelData.UpgradeCost;

				// The shown cost is rounded up to a multiple of 5. A cost of 23 gives Ceiling(4.6)
				// * 5 = 25, while the wait still compares against the real cost of 23.
				double shownInstructionCost = Math.Round(Math.Ceiling(upgradeCost / 5) * 5);
				yield return StartCoroutine(SwitchInstructionText("ID_TUTORIAL_INTRO_INSTRUCTION_EARN_COINS", Big.FormatShort(shownInstructionCost, "0.00")));

				//wait for player to get enough coins, and don't show vignette until he gets out of the shop popup
				while (LocalPlayer.data.funds.coins.Get() < upgradeCost || PopupBase.IsVisible<ShopPopup>())
				{
					yield return null;
				}
				while (PopupBase.IsAnyPopupVisible())
				{
					yield return null;
				}

				HideInstructionText();

				string upgradeInstructionText = Localization.Get("ID_INSTRUCTION_UPGRADE_TEMPER");

				// Input and vignette target the green slot upgrade button instead of the tap skill
				// button.
				CustomInputFilter.TrySetExclusiveInputTarget(greenSlotUpgradeTargetTransform.gameObject);
				LocalPlayer.data.battleState.Pause(pauseId);

				Vignette.Show(greenSlotUpgradeTargetTransform.GetComponent<RectTransform>(), 150f, true, true, upgradeInstructionText, extraCoinCounterVignetteTargets);

				while (!Vignette.IsSpawned)
				{
					yield return null;
				}

				while (temperHero.LinearLevel < 2)
				{
					yield return null;
				}

				Vignette.Hide();

				SpawnCoinEffect(temperUpgradeCoinParticleTarget, (int)upgradeCost);

				yield return new WaitForSeconds(2f);

				LocalPlayer.data.battleState.Resume(pauseId);
				CustomInputFilter.ResetExclusiveInputTarget();
			}

			tutorialFunnel.SetShown(TutorialFunnelId.S070_UpgradeTemper);

			HideInstructionText();

			// Final cleanup runs on every path through the routine: resume the pause id, release
			// input and hide any vignette.
			LocalPlayer.data.battleState.EnsureResume(pauseId);
			CustomInputFilter.ResetExclusiveInputTarget();
			Vignette.Hide();
		}

		/// <summary>
		/// Fades the text out and waits the toggler's fade-out time, so the text is swapped while
		/// hidden, then fades it back in; args are passed on to Localization.Get.
		/// </summary>
		IEnumerator SwitchInstructionText(string textId, params object[] args)
		{
			instructionTextToggler.SetVisible(false);
			yield return new WaitForSeconds(instructionTextToggler.fadeOutDuration);
			instructionText.text = Localization.Get(textId, args);
			instructionTextToggler.SetVisible(true);
		}

		/// <summary>
		/// Clears the text as well as fading it out, so a later SetVisible(true) without new text
		/// shows nothing.
		/// </summary>
		void HideInstructionText()
		{
			instructionText.text = string.Empty;
			instructionTextToggler.SetVisible(false);
		}

		/// <summary>
		/// Spawns the coin burst at the spawn point and reparents it there, keeping its world
		/// position; the particles fly toward particleTargetTransform.
		/// </summary>
		void SpawnCoinEffect(Transform particleTargetTransform, int coinParticleCount)
		{
            var itemExplosion = (ItemExplosion)Instantiate(coinExplosionPrefab, coinExplosionSpawnTransform.position, Quaternion.identity);
			itemExplosion.transform.SetParent(coinExplosionSpawnTransform, true);
            itemExplosion.SetTarget(particleTargetTransform);
            itemExplosion.Explode(coinParticleCount);
        }
    }
}

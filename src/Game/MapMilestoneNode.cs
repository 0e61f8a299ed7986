/*
 * Shows one milestone on the map path with its stage number and switches its display elements
 * between four states derived from Progress. It refreshes when it is given a milestone or progress
 * and whenever any milestone reward is collected. Pressing collect opens a prize popup, and the
 * reward is recorded only from that popup's all-prizes-collected callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class MapMilestoneNode : MonoBehaviour {
		public DefaultModeContainer[] modes;
		public ParticleSystemActivator collectionEffectActivator;
		public Text[] stageNumberTexts;
		public GachaPrizeVisualizer gachaPrizeVisualizer;

		MilestoneDefinition milestoneDefinition;
		Mode currentMode;
		Progress progress;

		void OnEnable() {
			Progress.onMilestoneRewardCollected += OnMilestoneRewardCollected;
		}
		void OnDisable() {
			Progress.onMilestoneRewardCollected -= OnMilestoneRewardCollected;
		}

		public void SetMilestone(MilestoneDefinition milestoneDefinition) {
			this.milestoneDefinition = milestoneDefinition;

			string stageNumber = milestoneDefinition.stageNumber.ToString();

			for (int i = 0; i < stageNumberTexts.Length; i++) {
				stageNumberTexts[i].text = stageNumber;
			}

			Refresh();
		}

		public void SetProgress(Progress progress) {
			this.progress = progress;
			Refresh();
		}

		/// <summary>
		/// Any collection triggers a refresh, since collecting one milestone can change which one
		/// is next to collect.
		/// </summary>
		void OnMilestoneRewardCollected(MilestoneDefinition unused) {
			Refresh();
		}

		void Refresh() {
			// Until progress is set, no mode is chosen; MapPath supplies progress after spawning
			// nodes.
			if (progress == null) {
				return;
			}

			bool isPassed = progress.IsMilestonePassed(milestoneDefinition);
			bool isCollected = progress.HasMilestoneRewardBeenCollected(milestoneDefinition);
			bool isNextToCollect = progress.IsMilestoneRewardNextToCollect(milestoneDefinition);

			// Checked in order: not passed comes first, then collected, then next to collect. A
			// passed milestone that is not collected and not next is Collectable.
			if (!isPassed) {
				currentMode = Mode.NotPassed;
			} else if (isCollected) {
				currentMode = Mode.Collected;
			} else if (isNextToCollect) {
				currentMode = Mode.NextToCollect;
			} else {
				currentMode = Mode.Collectable;
			}

			ModeEnabler.RefreshItems(modes, currentMode);
		}

		public void OnCollectButtonPressed() {
			if (currentMode != Mode.NextToCollect) {
				// can be called by tapping anywhere on the current stage node, regardless if it's the next milestone.
				return;
			}

			collectionEffectActivator.ActivateSystems();

			GachaPrizeRewardPopup.Spawn(new GachaPrizeRewardPopup.Content
			{
				gachaPrizes = progress.GetMilestoneRewards(milestoneDefinition),
				gachaPrizeVisualizerPrefab = gachaPrizeVisualizer,
				onAllPrizesCollected = delegate ()
				{
					progress.CollectMilestoneReward(milestoneDefinition);
				}
			});

			Refresh();
		}

		public enum Mode {
			NotPassed,
			NextToCollect,
			Collectable,
			Collected,
		}
	}
}

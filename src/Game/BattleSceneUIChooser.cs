/*
 * Shows or hides battle UI objects to match the current stage's progression track and battle type.
 * It picks once at Start and again each time a stage part raises its start event, listening only
 * while enabled. Each linkup's object is active only when both its track list and its battle type
 * list contain the current values.
 */
using UnityEngine;

namespace Game {
	public class BattleSceneUIChooser : MonoBehaviour {
		[System.Serializable]
		public class ProgressionTrackUIDefinition {
			public ProgressionTrack[] allowedProgressionTracks;
			public StagePart.BattleType[] allowedBattleTypes;
			public GameObject applicableUI;
		}

		public ProgressionTrackUIDefinition[] uiLinkups;

		private void Start() {
			ChooseUIComponents ();
		}

		private void OnEnable() {
			StagePart.onStart += OnStagePartChanged;
		}

		private void OnDisable() {
			StagePart.onStart -= OnStagePartChanged;
		}

		private void OnStagePartChanged(StagePart stagePart) {
			ChooseUIComponents ();
		}

		private void ChooseUIComponents() {
			StagePart.BattleType currentStagePartType = StageLoader.Instance () .CurrentBattleType;
			ProgressionTrack currentProgressionTrack = LocalPlayer.data.progress.CurrentStageDefinition.progressionTrack;
			for (int i = 0; i < uiLinkups.Length; i++) {
				ProgressionTrackUIDefinition uiLinkup = uiLinkups [i];

				bool isThisProgressionTrackDefinitionApplicable = IsAllowed (uiLinkup.allowedProgressionTracks, currentProgressionTrack);
				bool isThisBattleTypeApplicable = IsAllowed (uiLinkup.allowedBattleTypes, currentStagePartType);

				// An empty list in either field hides the object, and if two linkups share one
				// object, the later entry decides its state.
				uiLinkups [i].applicableUI.SetActive (isThisProgressionTrackDefinitionApplicable && isThisBattleTypeApplicable);
			}
		}

		/// <summary>
		/// True when at least one element Equals the value.
		/// </summary>
		private bool IsAllowed<T>(T[] array, T valueToCompareAgainst) {
			return System.Array.FindAll (array, CreateBoolFindPredicate (valueToCompareAgainst)).Length > 0;
		}

		private System.Predicate<T> CreateBoolFindPredicate<T>(T valueToCompareAgainst) {
			return val => val.Equals (valueToCompareAgainst);
		}
	}
}

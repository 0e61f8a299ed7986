/*
 * Maps an ordered array of scene locations onto the king stage numbers from the stage stats table,
 * then places or animates the MapKing among them by index. InitValidLocations runs once, from
 * Awake or on first use, and builds a cached array. When the table lists more king stages than
 * there are locations, it pads the array with clones. SetKingPosition moves the king immediately.
 * AnimateKingMovement animates the move and updates locationIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Game {
	public class MapKingLocator : MonoBehaviour {

		[Serializable]
		public class KingLocation {

			public Transform transform;

			public int stageNumber;

			public KingLocation() {
			}

			public KingLocation Clone() {
				return new KingLocation() {
					transform = transform,
					stageNumber = stageNumber
				};
			}
		}

		public MapKing mapKing;

		public KingLocation[] locations;
		private KingLocation[] validLocations;

		public int locationIndex {
			get;
			private set;
		}

		private void Awake() {
			locationIndex = 0;
			InitValidLocations();
		}

		private void InitValidLocations() {
			// The cached array is built once, and later calls reuse it.
			if (validLocations == null) {
				int[] kingStageNumbers = SheetDataIndex.Instance().stageStatsTable.kingStages;
				// Padding example: with 2 locations and 4 king stages, indices clamp to 0, 1, 1,
				// 1, so the two extra entries copy location 1's transform.
				if (locations.Length < kingStageNumbers.Length) {
					var newLocations = new KingLocation[kingStageNumbers.Length];
					for (int i = 0; i < kingStageNumbers.Length; ++i) {
						newLocations[i] = locations[Mathf.Clamp(i, 0, locations.Length - 1)].Clone();
					}
					locations = newLocations;
				}

				// After padding, this equals the number of king stages.
				int numValidLocations = Mathf.Min(locations.Length, kingStageNumbers.Length);
				var validLocationList = new List<KingLocation>(numValidLocations);

				for (int i = 0; i < locations.Length; ++i) {
					// Entries past the table's king stages get int.MaxValue and are excluded from
					// validLocations.
					locations[i].stageNumber = i < kingStageNumbers.Length ? kingStageNumbers[i] : int.MaxValue;
					if (i < numValidLocations) {
						validLocationList.Add(locations[i]);
					}
				}

				validLocations = validLocationList.ToArray();
			}
		}

		private void Start() {
			SetKingPosition(0);
		}

		/// <summary>
		/// Initialize the king's position so that the landmark will be ahead of the current stage.
		/// </summary>
		/// <param name="stageNumber">The current stage number.</param>
		public void InitKingPositionAheadStage(int stageNumber) {
			int nextIndex = SheetDataIndex.Instance().stageStatsTable.GetNextKingStageIndex(stageNumber);
			SetKingPosition(nextIndex);
		}

		public void SetKingPosition(int index) {
			if (validLocations == null) {
				InitValidLocations();
			}

			if (validLocations.Length > 0) {
				// Indices out of range are clamped; for example, index 7 with 4 valid locations
				// selects index 3. When there are no valid locations, the call does nothing.
				locationIndex = Mathf.Clamp(index, 0, validLocations.Length - 1);
				KingLocation location = validLocations[locationIndex];
				mapKing.SetLocation(location.transform, location.stageNumber);
			}
		}

		/// <summary>
		/// The index is passed by ref so the caller receives the clamped value.
		/// </summary>
		private KingLocation GetLocation(ref int index) {
			if (validLocations == null) {
				InitValidLocations();
			}

			if (validLocations.Length > 0) {
				index = Mathf.Clamp(index, 0, validLocations.Length - 1);
				return validLocations[index];
			} else {
				index = 0;
				return null;
			}
		}

		public Coroutine AnimateKingMovement(int targetIndex) {
			return StartCoroutine(AnimateKingMovementRoutine(targetIndex));
		}

		private IEnumerator AnimateKingMovementRoutine(int targetIndex) {
			var endLocation = GetLocation(ref targetIndex);
			// Skips the move when the clamped target is the current location, so the animation is
			// not replayed. locationIndex is updated before the animation starts.
			if (locationIndex != targetIndex && endLocation != null) {
				locationIndex = targetIndex;
				yield return mapKing.AnimateMovement(endLocation.transform, endLocation.stageNumber);
			}
		}
	}
}

using System.Collections.Generic;
using UnityEngine;

namespace Game {
	/// <summary>
	/// Chains path parts end to end; global stage numbers continue from one part into the next.
	/// </summary>
	public class MapPath : MonoBehaviour {
		public MapPathPart[] pathParts;
		public Transform milestoneNodeParent;
		public MapMilestoneNode milestoneNodePrefab;
		public MapStageNumberNode stageNumberNodePrefab;

		List<MapMilestoneNode> milestoneNodes;
		List<MapStageNumberNode> stageNumberNodes;
		Progress progress;

		public struct LocationNodeData {
			public float phase;
			public int stage;
		}

		/// <summary>
		/// Gets the world position for a stage. Numeric part of stage argument corresponds to
		/// the stage number, and fractional part represents its progress towards the next
		/// stage.
		/// </summary>
		public Vector3 GetStagePosition(float stage) {
			// Stages below 1, including 0, sit at stage 1's spot.
			if (stage < 1) {
				stage = 1;
			}

			int intStage = Mathf.FloorToInt(stage);
			float fracStage = Mathf.Clamp01(stage - intStage);
			int partIndex;
			int partStage;
			GetSubstage(intStage, out partIndex, out partStage);
			MapPathPart pathPart = pathParts[partIndex];

			if (partStage < pathPart.stageCount || partIndex == pathParts.Length - 1) {
				// A part's first stage is at its curve start and its last at its end. With 80
				// stages, stage 40.5 gives (40 + 0.5 - 1) / 79 = 0.5. On the last part, stages
				// past its count clamp to the curve end.
				float progress = Mathf.Clamp01(((float)partStage + fracStage - 1) / (pathPart.stageCount - 1));
				Vector3 result = pathPart.pathCurve.GetPointAt(progress);
				return result;
			} else {
				// Near the point of switch between path parts, the final stage requires special handling.
				MapPathPart nextPathPart = pathParts[partIndex + 1];
				// From a part's last stage toward the next part's first, the position moves in a
				// straight line across the gap between curves.
				return Vector3.Lerp(pathPart.pathCurve.GetPointAt(1), nextPathPart.pathCurve.GetPointAt(0), fracStage);
			}
		}

		/// <summary>
		/// Converts a global stage to a part index and a 1-based stage within that part. With
		/// counts 80 and 80, stage 95 gives part 1, stage 15, and stage 80 gives part 0, stage 80.
		/// Stages past the total stay on the last part.
		/// </summary>
		void GetSubstage(int stage, out int partIndex, out int partStage) {
			partStage = stage;
			partIndex = 0;

			for (int i = 0; i < pathParts.Length; i++) {
				var p = pathParts[i];
				if (p != null) {
					partIndex = i;
					if (partStage > p.stageCount && i < pathParts.Length - 1) {
						partStage -= p.stageCount;
					} else {
						break;
					}
				} else {
					// A null part is skipped; partIndex keeps the last non-null part found.
					Debug.LogError("Map path part " + i + " missing!");
				}
			}
		}

		/// <summary>
		/// Gets the highest stage that is available at the moment.
		/// </summary>
		public int GetTotalStageCount() {
			// Sum of stageCount over all parts.
			int result = 0;

			for (int i = 0; i < pathParts.Length; i++) {
				result += pathParts[i].stageCount;
			}

			return result;
		}

		public void SpawnMilestoneNodes(List<MilestoneDefinition> milestoneDefinitions) {
			// Respawning replaces the nodes from any earlier call.
			if (milestoneNodes != null) {
				for (int i = 0; i < milestoneNodes.Count; i++) {
					Destroy(milestoneNodes[i].gameObject);
				}
			}

			milestoneNodes = new List<MapMilestoneNode>(milestoneDefinitions.Count);

			for (int i = 0; i < milestoneDefinitions.Count; i++) {
				MapMilestoneNode newNode = Instantiate(milestoneNodePrefab);
				newNode.transform.SetParent(milestoneNodeParent);
				newNode.transform.position = GetStagePosition(milestoneDefinitions[i].stageNumber);
				// SetParent keeps the world scale, so the local scale is reset afterwards to match
				// the parent.
				newNode.transform.localScale = Vector3.one;
				newNode.SetMilestone(milestoneDefinitions[i]);
				milestoneNodes.Add(newNode);
			}

			//Respawn stage number nodes for main path
			if (stageNumberNodes != null) {
				for (int i = 0; i < stageNumberNodes.Count; i++) {
					Destroy(stageNumberNodes[i].gameObject);
				}
			}

			List<StageList.HeroUnlock> heroUnlocksInStages = Stages.Current.GetHeroUnlocksInStages(0, GetTotalStageCount());
			stageNumberNodes = new List<MapStageNumberNode>(heroUnlocksInStages.Count);

			// Plain stage number nodes appear only at hero-unlock stages, and never where a
			// milestone node already stands.
			for (int i = 0; i < heroUnlocksInStages.Count; i++) {
				//dont spawn stage number nodes that already have a milestone
				int heroUnlockStageNumber = heroUnlocksInStages[i].stage;
				bool milestoneSpawnedInStage = false;
				for (int j = 0; j < milestoneDefinitions.Count; j++) {
					if (milestoneDefinitions[j].stageNumber == heroUnlockStageNumber) {
						milestoneSpawnedInStage = true;
						break;
					}
				}
				if (milestoneSpawnedInStage) {
					continue;
				}

				MapStageNumberNode newNode = Instantiate(stageNumberNodePrefab);
				newNode.transform.SetParent(milestoneNodeParent, false);
				newNode.transform.position = GetStagePosition(heroUnlockStageNumber);
				newNode.SetStageNumber(heroUnlockStageNumber);
				stageNumberNodes.Add(newNode);
			}

			// New nodes get the current progress here; while it is null they keep their prefab
			// state.
			RefreshProgress();
		}

		public void SetProgress(Progress progress) {
			this.progress = progress;
			RefreshProgress();
		}

		void RefreshProgress() {
			if (milestoneNodes != null) {
				for (int i = 0; i < milestoneNodes.Count; i++) {
					milestoneNodes[i].SetProgress(progress);
				}
			}
		}

		public MapPathTweener GetTweener() {
			// Covers the whole path; stage 0 maps to stage 1's position.
			return TweenBetweenStages(0, GetTotalStageCount(), Vector3.zero);
		}

		public MapPathTweener TweenBetweenStages(int startStage, int endStage, Vector3 anchor) {
			return new MapPathTweener(startStage, endStage, this, anchor);
		}

		/// <summary>
		/// Samples one point per stage and maps 0..1 by distance along those points, so movement
		/// speed stays even where stages are spaced unevenly.
		/// </summary>
		public class MapPathTweener {
			Vector3[] positions;
			float[] distances;
			Vector3 anchor;

			public MapPathTweener(int startStage, int endStage, MapPath mapPath, Vector3 anchor) {
				// Holds both endpoints, so stages 3 to 6 give 4 positions. When endStage <
				// startStage the stages run backwards.
				positions = new Vector3[Mathf.Abs(endStage - startStage) + 1];

				// Calculate positions and segment distances based on the sum of segments
				distances = new float[positions.Length];
				float totalDistance = 0;
				for (int i = 0; i < positions.Length; i++) {
					int currentStage = endStage >= startStage ?
						startStage + i :
						startStage - i;
					positions[i] = mapPath.GetStagePosition(currentStage);
					float segmentDistance = i > 0 ? Vector3.Distance(positions[i - 1], positions[i])
						: 0;
					totalDistance += segmentDistance;
					distances[i] = totalDistance;
				}

				// Normalize segment distances
				for (int i = 0; i < distances.Length; i++) {
					// After this, distances run from 0 to 1. For example, segments of 2 and 6 give
					// 0, 0.25 and 1.
					distances[i] /= totalDistance;
				}

				TotalDistance = totalDistance;
				this.anchor = anchor;
			}

			public float TotalDistance { get; private set; }

			/// <summary>
			/// Gets a position at given tween progress.
			/// </summary>
			/// <param name="t">How far in the tween we are from 0 to 1.</param>
			public Vector3 GetPosition(float t) {
				if (positions.Length == 1) {
					return positions[0] - anchor;
				}

				// Do not include the last position when t is 0 to avoid a duplicate set of position + anchor.
				// Edge case that might result in a speedy teleport during zoom animation.
				if (t == 0.0f) {
					return positions[0] - anchor;
				}

				t = Mathf.Clamp01(t);
				int segmentIndex = 0;
				float currentDistance = 0;
				// Finds the first cumulative distance at or past t. It starts at index 1 because
				// distances[0] is always 0.
				do {
					segmentIndex++;
					currentDistance = distances[segmentIndex];
				} while (currentDistance < t && segmentIndex < positions.Length - 1);

				float segmentLength = distances[segmentIndex] - distances[segmentIndex - 1];
				// Fraction within the segment. With distances 0, 0.25, 1 and t = 0.5: segment 2,
				// length 0.75, so 1 - (1 - 0.5) / 0.75 ≈ 0.33.
				float tweenPosition = 1 - (distances[segmentIndex] - t) / segmentLength;
				return Vector3.Lerp(positions[segmentIndex - 1], positions[segmentIndex], tweenPosition) - anchor;
			}
		}
	}
}

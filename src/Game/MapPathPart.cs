/*
 * Holds one bezier segment of the map path and the number of stages it covers.
 */
using UnityEngine;

namespace Game {
	public class MapPathPart : MonoBehaviour {
		public BezierCurve pathCurve;
		public int stageCount = 80;
	}
}

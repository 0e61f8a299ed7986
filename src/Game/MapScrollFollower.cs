/*
 * Moves a transform to track the map scroller's offset, building each local coordinate as a
 * weighted mix of the offset's axes and clamping it to a range.
 */
using UnityEngine;

namespace Game
{
    public class MapScrollFollower : MonoBehaviour
    {
        public MapScroller mapScroller;
        public Transform followerTransform;
        public Vector3 xCoordinateSourceWeights = new Vector3(1, 0, 0);
        public Vector3 yCoordinateSourceWeights = new Vector3(0, 1, 0);
        public Vector3 zCoordinateSourceWeights = new Vector3(0, 0, 1);

        public float xMin = -10000f;
        public float xMax = 10000f;
        public float yMin = -10000f;
        public float yMax = 10000f;
        public float zMin = -10000f;
        public float zMax = 10000f;

        private Vector3 cachedOffset;

        // Use this for initialization
        void Start()
        {
            UpdateOffset();
        }

        // Update is called once per frame
        void LateUpdate()
        {
            // Recomputes only when the offset has changed since the last update, checked after the
            // frame's Update calls have run.
            if (cachedOffset != mapScroller.MapOffset)
            {
                UpdateOffset();
            }
        }

        private void UpdateOffset()
        {
            cachedOffset = mapScroller.MapOffset;
            // Example: x weights (0.5, 0, 0) and offset (20, 0, 4) give x = 10, which is then
            // clamped to xMin..xMax; the default weights copy the offset axis for axis.
            followerTransform.localPosition = new Vector3(
                Mathf.Clamp(Vector3.Dot(xCoordinateSourceWeights, cachedOffset), xMin, xMax),
                Mathf.Clamp(Vector3.Dot(yCoordinateSourceWeights, cachedOffset), yMin, yMax),
                Mathf.Clamp(Vector3.Dot(zCoordinateSourceWeights, cachedOffset), zMin, zMax));
        }
    }
}

/*
 * Keeps one persistent MapSoundEmitWindow that plays a clip only when its world position projects
 * in front of the main camera and inside a viewport rectangle. It returns whether the clip played
 * so that callers can retry.
 */
using UnityEngine;

namespace Game
{
    public class MapSoundEmitWindow : MonoBehaviour
    {
        private static MapSoundEmitWindow instance;

        private Camera mainCamera;

        public Rect defaultViewportForEmit = new Rect(0, 0, 1, 0.7f); // x, y, width, height

        /// <summary>
        /// AddComponent runs Awake at once, which assigns instance and marks the object to survive
        /// scene loads.
        /// </summary>
        public static MapSoundEmitWindow Instance()
        {
            if (instance == null)
            {
                instance = new GameObject("MapSoundEmitWindow").AddComponent<MapSoundEmitWindow>();
            }
            return instance;
        }

        private void Awake()
        {
            if (instance != null && instance != this)
            {
                // A second copy removes its whole GameObject, leaving the first instance in place.
                DestroyImmediate(gameObject);
                return;
            }
            instance = this;
            DontDestroyOnLoad(gameObject);
            // Camera.main is cached here and read again by TryToEmit whenever the cached camera
            // is gone, for example after a scene load.
            mainCamera = Camera.main;
        }

        public bool TryToEmit(AudioClipWithProperties clip, Vector3 worldPosition)
        {
            return TryToEmit(clip, worldPosition, defaultViewportForEmit);
        }

        public bool TryToEmit(AudioClipWithProperties clip, Vector3 worldPosition, Rect viewportForEmit)
        {
            if (mainCamera == null) { mainCamera = Camera.main; }
            if (mainCamera == null) { return false; }
            
            Vector3 viewportPoint = mainCamera.WorldToViewportPoint(worldPosition);

            // Viewport coordinates run from 0 to 1 starting at the bottom-left, and z > 0 rules
            // out points behind the camera. With the default rect, a point at (0.5, 0.8) lies
            // above 0.7 and stays silent.
            bool isInsideViewport =
                viewportPoint.z > 0 &&
                viewportForEmit.xMin <= viewportPoint.x &&
                viewportPoint.x <= viewportForEmit.xMax &&
                viewportForEmit.yMin <= viewportPoint.y &&
                viewportPoint.y <= viewportForEmit.yMax;

            if (isInsideViewport)
            {
                AudioPlayer.PlayAudioWithProperties(clip);
            }

            return isInsideViewport;
        }
    }
}

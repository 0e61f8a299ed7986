/*
 * Periodically tries to play a random clip from possibleSounds. It waits delayBeforeFirstEmit
 * seconds first, then minTimeBetweenEmits after each success and emitRetryDelay after each attempt
 * the viewport check rejects.
 */
using UnityEngine;

namespace Game
{
    public class MapSoundEmitter : MonoBehaviour
    {
        public AudioClipWithProperties[] possibleSounds;
        public float delayBeforeFirstEmit = 5.0f;
        public float minTimeBetweenEmits = 30.0f;
        public float emitRetryDelay = 1.0f;
        public bool overrideViewportForEmit = true;
        /// <summary>
        /// The default rect covers x 0.1 to 0.9 and y 0.4 to 0.6, a band across the middle of the
        /// screen.
        /// </summary>
        public Rect viewportForEmit = new Rect(0.1f, 0.4f, 0.8f, 0.2f); // x, y, width, height

        private float timer;
        private Transform cachedTransform;

        void Awake()
        {
            cachedTransform = transform;
        }

        void Start()
        {
            timer = delayBeforeFirstEmit;
        }

        // Update is called once per frame
        void Update()
        {
            // The attempt happens on the first frame the countdown is at or below zero; any
            // overshoot is dropped when the timer is reset.
            if (timer > 0)
            {
                timer -= Time.deltaTime;
            }
            else
            {
                AudioClipWithProperties clip = possibleSounds[Random.Range(0, possibleSounds.Length)];
                MapSoundEmitWindow emitWindow = MapSoundEmitWindow.Instance();
                Rect clipEmitViewport = overrideViewportForEmit ? viewportForEmit : emitWindow.defaultViewportForEmit;
                if (emitWindow.TryToEmit(clip, cachedTransform.position, clipEmitViewport))
                {
                    ResetTimer();
                }
                else
                {
                    ResetTimerForRetry();
                }
            }
        }

        private void ResetTimer()
        {
            timer = minTimeBetweenEmits;
        }

        private void ResetTimerForRetry()
        {
            timer = emitRetryDelay;
        }
    }
}

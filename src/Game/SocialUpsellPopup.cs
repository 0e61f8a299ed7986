/*
 * Popup that only stays open while the player is not logged in to Facebook. It closes at once if
 * it opens while already logged in, and one frame after a login event arrives while it is open.
 * SpawnRoutine lets a coroutine caller spawn it and wait until its content's onDone callback runs.
 */
using System.Collections;
using Seriously.Framework;
using UnityEngine;

namespace Game
{
    public class SocialUpsellPopup : PopupBase
    {
        public GameObject connectButtonRoot;

        private static readonly string POPUP_SCENE_NAME = "SocialUpsellPopup";

        /// <summary>
        /// The bool passed to onDone is ignored; the routine only waits for the call itself,
        /// yielding one frame at a time.
        /// </summary>
        public static IEnumerator SpawnRoutine()
        {
            bool isShowing = true;
            Content content = new Content()
            {
                onDone = delegate (bool unused)
                {
                    isShowing = false;
                }
            };
            Spawn(content);

            while (isShowing)
            {
                yield return null;
            }
        }

        public static void Spawn(Content content = null)
        {
            Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        private void OnEnable()
        {
            FacebookIntegration.OnLoggedInToFacebook += OnLoggedInToFacebook;
        }

        protected override void OnDisable()
        {
            FacebookIntegration.OnLoggedInToFacebook -= OnLoggedInToFacebook;

            // Also cancels a deferred close that is still waiting for its frame.
            StopAllCoroutines();
            base.OnDisable();
        }

        /// <summary>
        /// explicitLogin is not used; any login closes the popup.
        /// </summary>
        private void OnLoggedInToFacebook(bool explicitLogin)
        {
            // Closing waits one frame instead of happening inside the login event's invocation.
            StartCoroutine(CloseDeferredRoutine());
        }

        private IEnumerator CloseDeferredRoutine()
        {
            yield return null;
            Close();
        }

        protected override void InitContent(Content content)
        {
            // Not logged in: the popup stays open.
            if (!FacebookIntegration.FBLoggedIn)
            {
                return;
            }

            Close();
        }
    }
}

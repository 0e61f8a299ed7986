/*
 * Plays the map's reset animation and turns its midpoint and end into one-shot callbacks, pausing
 * the animator while the reset UI is shown.
 */
using UnityEngine;

namespace Game
{
    [RequireComponent(typeof(Animator))]
    public class MapSceneAnimator : MonoBehaviour
    {
        public Animator animator;
        public MapResetUI mapResetUI;
        private System.Action onResetAnimFinished;
        private System.Action onResetAnimMidpoint;

        void Awake()
        {
            if (animator == null) { animator = GetComponent<Animator>(); }
        }

        public void ShowResetAnimation(System.Action onFinished, System.Action onMidpoint)
        {
            // Callbacks are added, not replaced, so two calls before the animation ends both fire
            // at its end.
            onResetAnimFinished += onFinished;

            if (onMidpoint != null)
            {
                onResetAnimMidpoint += onMidpoint;
            }

            animator.SetTrigger("ShowReset");
        }

        public void AnimShowUI()
        {
            mapResetUI.ShowUI(() =>
            {
                animator.speed = 1.0f;
            });
            // Speed drops to zero after ShowUI is called; the callback given to ShowUI restores
            // normal speed.
            animator.speed = 0.0f;
        }

        public void AnimResetMidpoint()
        {
            if (onResetAnimMidpoint != null)
            {
                onResetAnimMidpoint();
                // Cleared after firing so each registered callback runs at most once; the same
                // holds for the finish callbacks below.
                onResetAnimMidpoint = null;
            }
        }

        public void AnimResetFinished()
        {
            if (onResetAnimFinished != null)
            {
                onResetAnimFinished();
                onResetAnimFinished = null;
            }
        }

    }
}

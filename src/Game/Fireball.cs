/*
 * Raises the static onFireballHitTarget with this fireball when OnFireballHitTarget is invoked,
 * and destroys its own GameObject when OnFireballAnimationDone is invoked.
 */
using UnityEngine;
using System;

namespace Game {
    public class Fireball : MonoBehaviour {
        public static System.Action<Fireball> onFireballHitTarget;

        public void OnFireballHitTarget() {
            if (onFireballHitTarget != null) {
                onFireballHitTarget(this);
            }
        }

        public void OnFireballAnimationDone() {
            Destroy(this.gameObject);
        }
    }
}

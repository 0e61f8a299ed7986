/*
 * Forwards bool and trigger parameter changes, addressed by string id, to another Animator. When
 * no Animator is assigned, the calls do nothing.
 */
namespace Game {
    using UnityEngine;

    public class SecondaryAnimatorTrigger : MonoBehaviour {
        public Animator targetAnimator;

        public void SetAnimatorBooleanTrue(string id) {
            if (this.targetAnimator != null) {
                this.targetAnimator.SetBool(id, true);
            }
        }
        public void SetAnimatorBooleanFalse(string id) {
            if (this.targetAnimator != null) {
                this.targetAnimator.SetBool(id, false);
            }
        }
        public void SetAnimatorTrigger(string id) {
            if (this.targetAnimator != null) {
                this.targetAnimator.SetTrigger(id);
            }
        }
    }
}

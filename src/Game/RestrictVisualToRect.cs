/*
 * Each LateUpdate, shows visualRoot only while this RectTransform's world bounds overlap the
 * restricting RectTransform.
 */
namespace Game {
    using UnityEngine;

    public class RestrictVisualToRect : MonoBehaviour {
        public RectTransform restrictingRectTransform;
        public GameObject visualRoot;
        RectTransform rectTransform;

        void Awake() {
            this.rectTransform = GetComponent<RectTransform>();
        }
        void LateUpdate() {
            this.UpdateVisual();
        }
        void UpdateVisual() {
            // With no restricting rect, the visual keeps whatever state it last had.
            if (this.restrictingRectTransform != null) {
                visualRoot.SetActiveChecked(
                    UnityUIUtils.AreRectWorldBoundsOverlapping(this.rectTransform, this.restrictingRectTransform)
                );
            }
        }
        public void SetRestrictingRectTransform(RectTransform restrictingRectTransform) {
            this.restrictingRectTransform = restrictingRectTransform;
            // Applies the new rect immediately instead of waiting for the next LateUpdate.
            this.UpdateVisual();
        }
    }
}

/*
 * Each frame, in edit mode as well as play mode, copies the chosen transparency sort mode onto the
 * target camera.
 */
namespace Game {
    using UnityEngine;

    [ExecuteInEditMode]
    public class SetCameraTransparencySortModeMode : MonoBehaviour {
        public Camera targetCamera;
        public TransparencySortMode transparencySortMode;

        void Update() {
            this.UpdateSortMode();
        }
        void UpdateSortMode() {
            if (this.targetCamera != null) {
                // The camera is written only when its value differs.
                if (this.targetCamera.transparencySortMode != this.transparencySortMode) {
                    this.targetCamera.transparencySortMode = this.transparencySortMode;
                }
            }
        }
    }
}

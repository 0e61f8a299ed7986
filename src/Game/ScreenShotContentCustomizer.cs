/*
 * Toggles two object lists for a screenshot. Preparing hides the first list and shows the second,
 * and ending the screenshot reverses both.
 */
namespace Game {
    using UnityEngine;

    public class ScreenShotContentCustomizer : MonoBehaviour {
        public GameObject[] objectsToDisableForScreenshot;
        public GameObject[] objectsToEnableForScreenshot;

        void OnPrepareForSceenshot(bool isPreparing) {
            // A null array is skipped, but its elements are not null-checked.
            if (this.objectsToDisableForScreenshot != null) {
                for (int i = 0; i < this.objectsToDisableForScreenshot.Length; i++) {
                    this.objectsToDisableForScreenshot[i].SetActiveChecked(!isPreparing);
                }
            }
            if (this.objectsToEnableForScreenshot != null) {
                for (int i = 0; i < this.objectsToEnableForScreenshot.Length; i++) {
                    this.objectsToEnableForScreenshot[i].SetActiveChecked(isPreparing);
                }
            }
        }
        public void PrepareForSceenshot(bool isPreparing) {
            this.OnPrepareForSceenshot(isPreparing);
        }
    }
}

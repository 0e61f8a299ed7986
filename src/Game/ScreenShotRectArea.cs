/*
 * Returns the screen rectangle covered by this object's RectTransform, measured against the
 * assigned canvas, or the full screen when no canvas is set.
 */
namespace Game {
    using UnityEngine;

    public class ScreenShotRectArea : MonoBehaviour {
        public Canvas canvas;

        RectTransform rectTransform;

        public Rect GetScreenRect() {
            if (this.canvas != null) {
                if (this.rectTransform == null) {
                    // The RectTransform is looked up on the first call and cached.
                    this.rectTransform = GetComponent<RectTransform>();
                }
                return UnityUIUtils.GetRectTransformScreenRect(this.rectTransform, this.canvas);
            }
            else {
                string message = "ScreenShotRectArea missing canvas! Returning full screen area!";
                Debug.LogError(message);
                return ScreenShotRectArea.GetFullScreenRect();
            }
        }

        public static Rect GetFullScreenRect() {
            // Spans the whole screen in pixels, starting at the origin.
            return new Rect(0, 0, Screen.width, Screen.height);
        }
    }
}

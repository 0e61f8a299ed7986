/*
 * Plays one of its sound clips, chosen by index, only if the source position is inside a viewport
 * window, handing that check to the shared MapSoundEmitWindow.
 */
using UnityEngine;

namespace Game
{
    public class MapSoundAnimationEmitter : MonoBehaviour
    {
        public AudioClipWithProperties[] sfxClips;
        public Transform emitSourceTransform;

        public bool overrideViewportForEmit = false;
        public Rect viewportForEmit = new Rect(0, 0, 1, 0.7f); // x, y, width, height

        public void EmitMapSfx(int index)
        {
            // A null array or an index outside it is ignored, and no sound plays.
            if (sfxClips != null && index >= 0 && index < sfxClips.Length)
            {
                if (emitSourceTransform == null)
                {
                    // Falls back to this object's transform and keeps it for later calls.
                    emitSourceTransform = transform;
                }
                MapSoundEmitWindow emitWindow = MapSoundEmitWindow.Instance();
                Rect clipEmitViewport = overrideViewportForEmit ? viewportForEmit : emitWindow.defaultViewportForEmit;
                emitWindow.TryToEmit(sfxClips[index], emitSourceTransform.position, clipEmitViewport);
            }
        }
    }
}

/*
 * Base for components that pick random points in a volume. By default the point is the object's
 * world position, and DrawVolumeGizmos is an empty hook for subclasses.
 */
namespace Game {
    using UnityEngine;

    public class VolumeDefinerBase : MonoBehaviour {
        public virtual Vector3 GenerateRandomPointInVolume() {
            return this.transform.position;
        }
        protected virtual void DrawVolumeGizmos() {
            
        }
    }
}

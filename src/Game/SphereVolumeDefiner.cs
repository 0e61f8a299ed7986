/*
 * Picks random points inside a sphere of the given radius around the world position, or on its
 * surface when onlyOnShell is set.
 */
namespace Game {
    using UnityEngine;

    public class SphereVolumeDefiner : VolumeDefinerBase {
        public bool onlyOnShell;
        public float radius = 1f;

        public override Vector3 GenerateRandomPointInVolume() {
            return this.transform.position + (onlyOnShell ? Random.onUnitSphere.normalized : Random.insideUnitSphere) * this.radius;
        }
        protected override void DrawVolumeGizmos() {
            // Draws the sphere as a cyan wireframe.
            Gizmos.color = Color.cyan;
            Gizmos.DrawWireSphere(this.transform.position, this.radius);
        }
    }
}

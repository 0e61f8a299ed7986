/*
 * Picks random points spread evenly over a flat ring around the object's world position, in the
 * plane perpendicular to normalAxis. It also reports that axis and an up direction lying in the
 * ring's plane. The object's rotation and scale are not applied.
 */
namespace Game {
    using UnityEngine;

    public class RingVolumeDefiner : VolumeDefinerBase {
        [System.Serializable]
        public enum Axis { X, Y, Z }
        public float outerRadius = 2f;
        public float innerRadius = 1f;
        public Axis normalAxis = Axis.Z;

        public override Vector3 GenerateRandomPointInVolume() {
            Vector2 r = RandomPointInRing(this.innerRadius, this.outerRadius);
            // Z keeps (x, y, 0); X maps the point to (0, x, y) and Y maps it to (x, 0, y).
            Vector3 volumeCoordinates = r;
            if (this.normalAxis == Axis.X) {
                volumeCoordinates = new Vector3(0, r.x, r.y);
            }
            else if (this.normalAxis == Axis.Y) {
                volumeCoordinates = new Vector3(r.x, 0, r.y);
            }
            return this.transform.position + volumeCoordinates;
        }
        static Vector2 RandomPointInRing(float inner, float outer) {
            // Folding x1 this way gives a radius whose density grows in proportion to r, which is
            // what an even spread over the ring's area needs. Example with inner 1 and outer 2: x1
            // = 1.2 stays 1.2 when x2 < 1.2, and otherwise becomes 3 - 1.2 = 1.8.
            float sum = inner + outer;
            float x1 = UnityEngine.Random.Range(inner, outer); //Length of one leg
            float x2 = UnityEngine.Random.Range(0, sum); //Length of other leg
            float x3; //Actual vector length
            if (x2 < x1) { //Clamp point between the boundaries
                x3 = x1;
            }
            else {
                x3 = sum - x1;
            }
            // The Vector2 conversion drops z, so normalizing gives a direction within the plane.
            Vector2 point = UnityEngine.Random.onUnitSphere; //Get random point on unit circle
            point = point.normalized * Mathf.Clamp(x3, inner, outer); //Adjust point so that it lies in the annulus
            return point;
        }
        public Vector3 GetAxisVector() {
            if (this.normalAxis == Axis.X) {
                return new Vector3(1, 0, 0);
            }
            else if (this.normalAxis == Axis.Y) {
                return new Vector3(0, 1, 0);
            }
            return new Vector3(0, 0, 1);
        }
        /// <summary>
        /// Y uses Z as up and the other axes use Y, so the up vector always lies in the ring's
        /// plane.
        /// </summary>
        public Vector3 GetUpVector() {
            if (this.normalAxis == Axis.Y) {
                return new Vector3(0, 0, 1);
            }
            return new Vector3(0, 1, 0);
        }
    }
}

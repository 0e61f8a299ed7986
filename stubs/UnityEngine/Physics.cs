// Headless stand-in of the game engine: 3D collider hit tests, as Physics2D does for 2D. A ray
// hits each active collider whose bounds hold the ray's origin in x and y; the distance is the
// depth from the origin to the collider's centre.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public Bounds bounds { get { return new Bounds(transform.position + center, Vector3.Scale(size, transform.lossyScale)); } }
	}
	public class BoxCollider : Collider { }

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				Bounds b = c.bounds;
				float distance = b.center.z - origin.z;
				if (c.isActiveAndEnabled && ((1 << c.gameObject.layer) & layerMask) != 0 && distance <= maxDistance
					&& origin.x >= b.min.x && origin.x <= b.max.x && origin.y >= b.min.y && origin.y <= b.max.y)
				{
					hits.Add(new RaycastHit { collider = c, point = new Vector3(origin.x, origin.y, b.center.z), distance = distance });
				}
			}
			return hits.ToArray();
		}
	}
}

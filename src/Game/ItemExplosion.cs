using UnityEngine;

namespace Game
{
	/// <summary>
	/// A burst of item particles that fly to a target, such as the coin counter. It draws nothing
	/// here; it goes away once it has burst.
	/// </summary>
	public class ItemExplosion : MonoBehaviour
	{
		public float lifetime = 1f;
		Transform target;

		public void SetTarget(Transform target)
		{
			this.target = target;
		}

		public void Explode()
		{
			Explode(1);
		}

		public void Explode(double? particleCount)
		{
			Destroy(gameObject, lifetime);
		}
	}
}

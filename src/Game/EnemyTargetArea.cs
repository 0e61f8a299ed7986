using UnityEngine;

namespace Game
{
	/// <summary>
	/// The area where the enemies stand, which the heroes aim at: the box collider on it, or its
	/// position without one.
	/// </summary>
	public class EnemyTargetArea : MonoBehaviour
	{
		static EnemyTargetArea instance;

		void OnEnable()
		{
			instance = this;
		}

		void OnDisable()
		{
			if (instance == this)
			{
				instance = null;
			}
		}

		/// <summary>
		/// A random point in the live area; the origin when there is none.
		/// </summary>
		public static Vector3 GetRandomPoint()
		{
			if (instance == null)
			{
				return Vector3.zero;
			}
			BoxCollider2D box = instance.GetComponent<BoxCollider2D>();
			if (box == null)
			{
				return instance.transform.position;
			}
			Bounds bounds = box.bounds;
			return new Vector3(Random.Range(bounds.min.x, bounds.max.x), Random.Range(bounds.min.y, bounds.max.y), bounds.center.z);
		}
	}
}

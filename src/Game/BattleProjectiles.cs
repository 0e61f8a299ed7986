using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Projectiles the heroes throw at the enemies, and their impact effects.
	/// </summary>
	public static class BattleProjectiles
	{
		/// <summary>
		/// Flies a copy of the prefab from source to target in flyTime, calls onEnd on arrival and
		/// removes the copy after disableTime. False when there is no prefab.
		/// </summary>
		public static bool Throw(TweenPosition prefab, float flyTime, float disableTime, Vector3 source, Vector3 target, Action onEnd)
		{
			if (prefab == null)
			{
				return false;
			}
			TweenPosition projectile = UnityEngine.Object.Instantiate(prefab);
			projectile.from = source;
			projectile.to = target;
			projectile.duration = flyTime;
			projectile.SetOnFinished(onEnd);
			projectile.ResetToBeginning();
			projectile.PlayForward();
			UnityEngine.Object.Destroy(projectile.gameObject, disableTime);
			return true;
		}

		public static GameObject CreateImpactEffect(GameObject prefab, Vector3 position)
		{
			GameObject effect = UnityEngine.Object.Instantiate(prefab);
			effect.transform.position = position;
			return effect;
		}
	}
}

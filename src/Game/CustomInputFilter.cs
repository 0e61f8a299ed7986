using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Limits the input that the game takes: everything can be blocked, or only an exclusive
	/// target (a tutorial's button, say) and the targets allowed besides it take input.
	/// </summary>
	public static class CustomInputFilter
	{
		static bool isAllInputBlocked;
		static GameObject exclusiveInputTarget;
		static HashSet<GameObject> allowedInputTargets = new HashSet<GameObject>();

		public static bool IsAllInputBlocked { get { return isAllInputBlocked; } }

		/// <summary>
		/// True while an exclusive target limits the input.
		/// </summary>
		public static bool HasInputBlock { get { return exclusiveInputTarget != null; } }

		public static void SetAllInputBlock(bool isBlocked)
		{
			isAllInputBlocked = isBlocked;
		}

		/// <summary>
		/// Fails while another exclusive target is set.
		/// </summary>
		public static bool TrySetExclusiveInputTarget(GameObject target)
		{
			if (exclusiveInputTarget != null && exclusiveInputTarget != target)
			{
				return false;
			}
			exclusiveInputTarget = target;
			return true;
		}

		public static void ResetExclusiveInputTarget()
		{
			exclusiveInputTarget = null;
		}

		public static void AddAllowedInputTarget(GameObject target)
		{
			allowedInputTargets.Add(target);
		}

		public static void RemoveAllowedInputTarget(GameObject target)
		{
			allowedInputTargets.Remove(target);
		}

		/// <summary>
		/// Under an exclusive target, only it, its children and the allowed targets take input.
		/// </summary>
		public static bool IsInputAllowed(GameObject target)
		{
			if (isAllInputBlocked)
			{
				return false;
			}
			if (exclusiveInputTarget == null)
			{
				return true;
			}
			for (Transform t = target.transform; t != null; t = t.parent)
			{
				if (t.gameObject == exclusiveInputTarget || allowedInputTargets.Contains(t.gameObject))
				{
					return true;
				}
			}
			return false;
		}
	}
}

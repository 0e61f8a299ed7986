using UnityEngine;

namespace Game
{
	public static class GameObjectExtensions
	{
		/// <summary>
		/// Sets the object active or inactive only when that changes its state.
		/// </summary>
		public static void SetActiveChecked(this GameObject gameObject, bool isActive)
		{
			if (gameObject.activeSelf != isActive)
			{
				gameObject.SetActive(isActive);
			}
		}
	}
}

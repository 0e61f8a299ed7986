using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// A scroll view inside a sideways page view; it can be blocked from taking drags.
	/// </summary>
	public class TwoWayScrollRect : ScrollRect
	{
		public bool isInputBlocked { get; private set; }

		public void SetBlockInput(bool isBlocked)
		{
			isInputBlocked = isBlocked;
			if (isBlocked)
			{
				StopMovement();
			}
		}
	}
}

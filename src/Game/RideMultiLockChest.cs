using UnityEngine;

namespace Game
{
	/// <summary>
	/// A chest on the ride with several locks, the special part of some stages: when active,
	/// each tap opens one lock, and the last lock opens it.
	/// </summary>
	public class RideMultiLockChest : RideInteraction
	{
		public System.Action onFinished;

		public bool isOpened { get; private set; }

		int locksLeft;
		bool isActivateable;

		public void InitChest(SpecialStagePartStats specialPartStats)
		{
			locksLeft = specialPartStats.lockCount;
			isOpened = false;
		}

		public void MakeActivateable(bool isActivateable)
		{
			this.isActivateable = isActivateable;
		}

		public override bool Interact(Vector2 screenPosition)
		{
			if (!isActivateable || isOpened)
			{
				return false;
			}

			locksLeft--;
			if (locksLeft <= 0)
			{
				isOpened = true;
				isActivateable = false;
				if (onFinished != null)
				{
					onFinished();
				}
			}
			return true;
		}
	}
}

using UnityEngine;

namespace Game
{
	/// <summary>
	/// Something on the ride that a tap in battle can touch. Interact tells whether it took the
	/// tap; the base one takes it and plays its animator's "Interact" trigger.
	/// </summary>
	public class RideInteraction : MonoBehaviour
	{
		public Animator interactionAnimator;

		public virtual bool Interact(Vector2 screenPosition)
		{
			interactionAnimator.SetTrigger("Interact");
			return true;
		}
	}
}

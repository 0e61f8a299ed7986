using UnityEngine;

namespace Game
{
	/// <summary>
	/// The effects of the ride's camera, played by its animator's triggers.
	/// </summary>
	public class RideCamera : MonoBehaviour
	{
		public static readonly string ShakeEffectTrigger = "Shake";
		public static readonly string RiseEffectTrigger = "Rise";

		public Animator effectAnimator;

		public void DoEffect(string trigger)
		{
			effectAnimator.SetTrigger(trigger);
		}
	}
}

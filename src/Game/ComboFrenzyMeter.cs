using UnityEngine;

namespace Game
{
	/// <summary>
	/// The meter of the tap combo frenzy; it also shows when an uber blitz jump is ready.
	/// </summary>
	public class ComboFrenzyMeter : MonoBehaviour
	{
		public Animator meterAnimator;

		public void SetMeteorbJumpReady(bool isReady)
		{
			meterAnimator.SetBool("IsJumpReady", isReady);
		}
	}
}

using UnityEngine;

namespace Game
{
	/// <summary>
	/// The effect of the huge attack; its animation's explosions call OnAnimationDamageEvent,
	/// which tells the attacks to land the damage.
	/// </summary>
	public class HugeAttackEffect : MonoBehaviour
	{
		public static System.Action<HugeAttackEffect> onAnimationDamageEventTriggered;

		public void OnAnimationDamageEvent()
		{
			if (onAnimationDamageEventTriggered != null)
			{
				onAnimationDamageEventTriggered(this);
			}
		}
	}
}

/*
 * Forwards two animation events from the animator's object to the referenced ArkSlot.
 */
using UnityEngine;

namespace Game
{
	public class ArkSlotAnimationListener : MonoBehaviour
	{
		public ArkSlot arkSlot;
		
		public void StartItemTweenToSlot()
		{	
			arkSlot.StartItemTweenToSlot();
		}

		public void SlotActivationDone()
		{
			arkSlot.SlotActivationDone();
		}
	}
}

/*
 * Holds the on-screen counters that collection effects fly toward and maps an item id to its
 * counter. Any id without a case falls back to this object's own transform. The coin visualizer
 * reads coinCounterTarget directly.
 */
using UnityEngine;

namespace Game
{
	public class ArkPrizeEffectUI : MonoBehaviour 
	{
		public Transform blueMiteCounterTarget;
		public Transform goldCounterTarget;
		public Transform orbstoneCounterTarget;
		public Transform gemCounterTarget;
		public Transform crystalCounterTarget;
		public Transform coinCounterTarget;
		
		public Transform GetEffectTarget(ItemId prizeItemId)
		{
			switch(prizeItemId)
			{
				case ItemId.BlueMite:
					return blueMiteCounterTarget;
				case ItemId.Gold:
					return goldCounterTarget;
				case ItemId.Orbstone:
					return orbstoneCounterTarget;
				case ItemId.Gem:
					return gemCounterTarget;
				case ItemId.Crystal:
					return crystalCounterTarget;
			}
			
			return transform;
		}
	}
}

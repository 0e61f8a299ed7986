/*
 * An asset that maps a prize to the visualizer prefab that gets instantiated for it. Item prizes
 * are matched by item id among six resource prefabs, and mite prizes use the coin prefab. Any
 * other item id or prize type returns null.
 */
using UnityEngine;
using Seriously;

namespace Game
{
	public class ArkPrizeVisualizers : ScriptableObject
	{
		public ArkPrizeResourceVisualizer goldVisualizerPrefab;
		public ArkPrizeResourceVisualizer blueMiteVisualizerPrefab;
		public ArkPrizeResourceVisualizer orbstoneVisualizerPrefab;
		public ArkPrizeResourceVisualizer gemVisualizerPrefab;
		public ArkPrizeResourceVisualizer crystalVisualizerPrefab;
		public ArkPrizeResourceVisualizer bombVisualizerPrefab;
		public ArkPrizeCoinVisualizer coinsVisualizerPrefab;
		
		public IArkPrizeVisualizer GetVisualizer(GachaPrize gachaPrize)
		{
			switch (gachaPrize.stats.prizeType)
			{
			case PrizeType.Items:
				if (gachaPrize.stats.itemId == ItemId.BlueMite)
				{
					return blueMiteVisualizerPrefab;
				}
				else if (gachaPrize.stats.itemId == ItemId.Gold)
				{
					return goldVisualizerPrefab;
				}
				else if (gachaPrize.stats.itemId == ItemId.Orbstone)
				{
					return orbstoneVisualizerPrefab;
				}
				else if (gachaPrize.stats.itemId == ItemId.Gem)
				{
					return gemVisualizerPrefab;
				}
				else if (gachaPrize.stats.itemId == ItemId.Crystal)
				{
					return crystalVisualizerPrefab;
				}
				else if (gachaPrize.stats.itemId == ItemId.Bomb)
				{
					return bombVisualizerPrefab;
				}
				// Item ids with no matching prefab fall through to the final null return.
				break;
				
			case PrizeType.Mites:
				return coinsVisualizerPrefab;
			}
			
			return null;
		}
	}
}

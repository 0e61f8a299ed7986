/*
 * Chooses which visualizer prefab shows a gacha prize and returns it through the IPrizeVisualizer
 * interface. Item prizes map to a prefab by item id, and the two mite prize types share one
 * prefab.
 */
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Collection of prize visualizer prefabs.
	/// </summary>
	public class PrizeVisualizerData : ScriptableObject 
	{
		public PrizeResourceVisualizer goldVisualizerPrefab;
		public PrizeResourceVisualizer gemVisualizerPrefab;
		public PrizeResourceVisualizer crystalVisualizerPrefab;
		public PrizeResourceVisualizer bombVisualizerPrefab;
		public PrizeCoinVisualizer coinsVisualizerPrefab;

		public IPrizeVisualizer GetVisualizer(GachaPrize gachaPrize)
		{
			switch (gachaPrize.stats.prizeType)
			{
				case PrizeType.Items: {
					// Only gold, gem, crystal and bomb items have prefabs here; any other item id
					// returns null, as does any prize type the switch does not list.
					if (gachaPrize.stats.itemId == ItemId.Gold)
					{
						return goldVisualizerPrefab;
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
					return null;
				}
				case PrizeType.TimeMites:
				case PrizeType.Mites:
				{
					// All prizes of type Mites will use the same prefab.
					return coinsVisualizerPrefab;
				}
			}
			return null;
		}
	}
}

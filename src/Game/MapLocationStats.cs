using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// One location of the world map: the main track's stages from startStage on, stageCount of
	/// them. A location of a generator or bonus type also has a handler on the map (MapLocation).
	/// </summary>
	[Serializable]
	public class MapLocationStats
	{
		public enum LocationType
		{
			None,
			ItemGenerator,
			YellowMiteGenerator,
			YellowMiteBuffBonus,
			DamageBuffBonus,
		}

		public MapLocationId id;
		public string nameLocId;
		public string descLocId;
		public int startStage;
		public int stageCount;
		public LocationType type;
		/// <summary>
		/// The item that a generator location makes.
		/// </summary>
		public string itemId;
		/// <summary>
		/// How long the buff of a bonus location lasts once activated.
		/// </summary>
		public int bonusDurationMinutes;
		public Sprite iconSprite;
		public MapLocationUpgradeStats upgradeStats;

		public string GetLocalizedName()
		{
			return Localization.Get(nameLocId);
		}

		public string GetLocalizedDescription()
		{
			return Localization.Get(descLocId);
		}

		/// <summary>
		/// The key of the location's generator or buff in the player's save.
		/// </summary>
		public string GetSaveID()
		{
			return id.ToString();
		}

		public MapLocationUpgradeStats GetUpgradeStats()
		{
			return upgradeStats;
		}

		public InventoryItem GetItem()
		{
			return InventoryItem.GetById(itemId);
		}

		/// <summary>
		/// The location's number on the map, counted from 1.
		/// </summary>
		public int GetWorldIndex()
		{
			return (int)id + 1;
		}
	}
}
